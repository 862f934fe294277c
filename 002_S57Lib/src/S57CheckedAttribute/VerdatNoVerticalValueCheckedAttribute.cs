/*
 * Reports an object that has a known VERDAT but no known vertical value among ELEVAT, HEIGHT,
 * VERCCL, VERCLR, VERCOP and VERCSA. M_VDAT and M_SDAT objects are exempt.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;


namespace S57Lib.S57CheckedAttribute
{
    public class VerdatNoVerticalValueCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object is S57Objects.M_VDAT or S57Objects.M_SDAT)
            {
                return null; //M_VDAT informs the vertical datum to which depth, height and clearance data are referenced
            }

            var attrs = s57Object.Attributes;
            if (attrs.HasKnown(Attr.VERDAT))
            {
                // Each attribute counts as missing when it is absent or unknown, and one known
                // value among the six makes the object pass. Example: an object with VERDAT known,
                // HEIGHT unknown and the other four absent is reported.
                if ((!attrs.Has(Attr.ELEVAT) || attrs.HasUnknown(Attr.ELEVAT))
                    && (!attrs.Has(Attr.HEIGHT) || attrs.HasUnknown(Attr.HEIGHT))
                    && (!attrs.Has(Attr.VERCCL) || attrs.HasUnknown(Attr.VERCCL))
                    && (!attrs.Has(Attr.VERCLR) || attrs.HasUnknown(Attr.VERCLR))
                    && (!attrs.Has(Attr.VERCOP) || attrs.HasUnknown(Attr.VERCOP))
                    && (!attrs.Has(Attr.VERCSA) || attrs.HasUnknown(Attr.VERCSA)))
                {
                    return new VerdatNoVerticalValue()
                    {
                        S57Object = s57Object
                    };
                }
            }
            return null;
        }
    }
}
