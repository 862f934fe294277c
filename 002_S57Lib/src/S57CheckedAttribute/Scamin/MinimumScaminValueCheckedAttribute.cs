/*
 * Reports a feature whose SCAMIN is below the policy value for its compilation scale and
 * ScaminScale() column. Policy off, no known SCAMIN, a column outside 1 to 4, or a scale without a
 * table row all give no error.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError.Scamin;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.Scamin
{
    /// <summary>
    /// SCAMIN policy: SCAMIN below the value of the feature's column (ScaminScale) for the
    /// compilation scale.
    /// </summary>
    public class MinimumScaminValueCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!s57Object.FRID.S57Tree.ScaminPolicy) return null;
            var scamin = ScaminPolicyValues.Scamin(s57Object);
            var column = s57Object.ScaminScale();
            if (scamin == null || column is not (>= 1 and <= 4)) return null;
            var cscl = ScaminPolicyValues.CompilationScale(s57Object);
            if (cscl == null || !ScaminPolicyValues.ByCompilationScale.TryGetValue(cscl.Value, out var row)) return null;
            // Columns 1 to 4 map to indexes 0 to 3, so column 2 reads row[1].
            var minimum = row[column.Value - 1];
            // A SCAMIN equal to the minimum passes.
            if (scamin >= minimum) return null;
            return new MinimumScaminValue { S57Object = s57Object, MinimumValue = minimum };
        }
    }
}
