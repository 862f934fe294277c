/*
 * Two checks on BRIDGE objects, each returning an error object or null. The first flags a bridge
 * with a known VERCCL or VERCOP whose CATBRG is missing or holds none of 2, 3, 4, 5, 7 or 8. The
 * second is the reverse: it flags a bridge with a known VERCLR whose CATBRG holds any of those
 * values. Both cast the input straight to BRIDGE, so only BRIDGE objects may be passed in.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.BRIDGE;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.BRIDGE
{
    //C-1- BRIDGE may have one attribute CATBRG. If vertical clearance is recorded then 
    //C-1- the CATBRG attribute must be coded with the appropriate value: 2, 3, 4, 5, 7 or 8
    public class BridgeCatbrgClearance1CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var bridge = (S57Objects.BRIDGE) s57Object;
            var attrs  = bridge.Attributes;
            var catbrg = bridge.CATBRG;
            // These are the CATBRG values that satisfy the first rule.
            var cc = new List<int>{2, 3, 4, 5, 7, 8};

            if (attrs.HasKnown(Attr.VERCCL) || attrs.HasKnown(Attr.VERCOP))
            {
                if (catbrg == null)
                    return new BridgeCatbrgClearance1
                           {
                               S57Object = s57Object
                           };
                // A bridge passes if at least one of its values is in the list; CATBRG {1, 6}
                // intersects to nothing and fails, while {1, 2} gives {2} and passes.
                if (cc.Intersect(catbrg).Count() == 0)
                    return new BridgeCatbrgClearance1
                           {
                               S57Object = s57Object
                           };
            }

            return null;
        }
    }

    public class BridgeCatbrgClearance2CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var bridge = (S57Objects.BRIDGE) s57Object;
            var attrs  = bridge.Attributes;
            var catbrg = bridge.CATBRG;

            // A missing CATBRG never fails this rule, even when VERCLR is known.
            if (catbrg != null && attrs.HasKnown(Attr.VERCLR))
            {
                if (catbrg.Contains(2) ||
                    catbrg.Contains(3) ||
                    catbrg.Contains(4) ||
                    catbrg.Contains(5) ||
                    catbrg.Contains(7) ||
                    catbrg.Contains(8))
                    return new BridgeCatbrgClearance2
                           {
                               S57Object = s57Object
                           };
            }

            return null;
        }
    }
}
