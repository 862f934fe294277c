/*
 * Numeric codes for string, integer, binary and mixed data types.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.Types.Field.Descriptive
{
    public enum DataTypeCode
    {
        String = 0,
        Integer = 1,
        Binary = 5,
        Mixed = 6
    }
}
