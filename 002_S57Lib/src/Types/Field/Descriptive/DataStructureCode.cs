/*
 * Numeric codes for linear and multi-dimensional data structures.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.Types.Field.Descriptive
{
    public enum DataStructureCode
    {
        Linear = 1,
        MultiDimensional = 2
    }
}
