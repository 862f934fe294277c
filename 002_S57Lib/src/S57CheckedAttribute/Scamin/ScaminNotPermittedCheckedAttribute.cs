using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.Scamin;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.Scamin
{
    /// <summary>
    /// SCAMIN policy: a feature carries SCAMIN although the policy forbids it for the feature.
    /// </summary>
    public class ScaminNotPermittedCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!s57Object.FRID.S57Tree.ScaminPolicy) return null;
            if (!s57Object.Attributes.Has(Attr.SCAMIN) || !s57Object.ScaminNotPermitted()) return null;
            return new ScaminNotPermitted { S57Object = s57Object };
        }
    }
}
