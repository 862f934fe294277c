using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.Scamin;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.Scamin
{
    /// <summary>
    /// SCAMIN policy: a feature that may carry SCAMIN has none, while SCAMIN is neither optional
    /// nor forbidden for it.
    /// </summary>
    public class ScaminNotDefinedCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!s57Object.FRID.S57Tree.ScaminPolicy) return null;
            // These classes report it themselves, with the related bathymetry.
            if (s57Object is S57Objects.BRIDGE or S57Objects.CBLOHD or S57Objects.CONVYR or S57Objects.PIPOHD or S57Objects.PIPSOL or S57Objects.UWTROC) return null;
            // A class without the property does not permit SCAMIN.
            var pi = s57Object.GetType().GetProperty(Attr.SCAMIN.ToString());
            if (pi == null) return null;
            if (pi.GetValue(s57Object) != null || s57Object.ScaminMayNotUsed() || s57Object.ScaminNotPermitted()) return null;
            return new ScaminNotDefined { S57Object = s57Object };
        }
    }
}
