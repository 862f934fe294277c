/*
 * Reports a feature whose known SCAMIN matches none of the table values for its compilation scale.
 * Nothing is reported with the policy off, without SCAMIN, or for a scale without a row.
 */
using System.Linq;
using S57Lib.Errors;
using S57Lib.S57ObjectError.Scamin;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.Scamin
{
    /// <summary>
    /// SCAMIN policy: a SCAMIN that is none of the standard values for the compilation scale.
    /// </summary>
    public class NonStandardScaminValueCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!s57Object.FRID.S57Tree.ScaminPolicy) return null;
            var scamin = ScaminPolicyValues.Scamin(s57Object);
            if (scamin == null) return null;
            var cscl = ScaminPolicyValues.CompilationScale(s57Object);
            if (cscl == null || !ScaminPolicyValues.ByCompilationScale.TryGetValue(cscl.Value, out var row)) return null;
            // A match with any column of the row counts as standard.
            if (row.Contains(scamin.Value)) return null;
            return new NonStandardScaminValue { S57Object = s57Object, Value = scamin.Value };
        }
    }
}
