/*
 * Contract for a field that reads from a binary reader and exposes string data.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.Types.Field.Descriptive
{
    interface IDescriptive
    {
        bool Read(BinaryReader binaryReader);
        string Data { get; }
    }
}
