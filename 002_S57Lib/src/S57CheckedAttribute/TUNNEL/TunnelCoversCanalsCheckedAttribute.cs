/*
 * Reports a TUNNEL with valid geometry that covers valid CANALS objects while the tunnel itself
 * has a known HORACC, HORCLR, VERACC or VERCLR attribute, returning the covered canals as related
 * objects. The result is null when no canal qualifies or the tunnel geometry is invalid.
 */
using S57Lib.Geomery;
using S57Lib.S57ObjectError.TUNNEL;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.TUNNEL
{
    using S57Lib.S57Objects;
    public class TunnelCoversCanalsCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override S57Lib.Errors.Error Check(S57Object s57Object)
        {
            // The cast throws InvalidCastException for any object that is not a TUNNEL.
            S57Lib.S57Objects.TUNNEL tunnel = (S57Lib.S57Objects.TUNNEL)s57Object;
            if (tunnel.FRID.Geometry?.IsValid ?? false)
            {
                List<S57Object> s57Canals = s57Object.FRID.S57Tree.S57Objects.Where(s => s is CANALS).ToList();
                List<S57Object> warningCanals = new List<S57Object>();
                var dic = tunnel.Attributes;
                foreach (var canal in s57Canals)
                {
                    if ((canal.FRID.Geometry?.IsValid ?? false) && tunnel.FRID.Geometry.Covers(canal.FRID.Geometry))
                    {
                        // This test depends only on the tunnel, so if none of the four attributes
                        // is known, every canal is skipped.
                        if (dic.HasKnown(S57Attribute.Attr.HORACC) || dic.HasKnown(S57Attribute.Attr.HORCLR) || dic.HasKnown(S57Attribute.Attr.VERACC) || dic.HasKnown(S57Attribute.Attr.VERCLR))
                        {
                            warningCanals.Add(canal);
                        }
                    }
                }
                if (warningCanals.Count > 0)
                {
                    return new TunnelCoversCanals()
                    {
                        S57Object = s57Object,
                        RelatedObjects = warningCanals
                    };
                }
            }
            return null;    
        }
    }
}
