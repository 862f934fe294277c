/*
 * Reports an object that has a known VERACC but no known vertical clearance value, when its
 * geometry lies within the water geometry of the S57 tree. The check runs in two stages:
 * reflection first decides whether the object's type defines the clearance properties at all, and
 * then the attribute list decides which values are present and known.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;


namespace S57Lib.S57CheckedAttribute
{
    public class VeraccNoVerticalClearanceCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var hasVeraccAttr = s57Object.GetType().GetProperty(Attr.VERACC.ToString()) is not null;
            var hasVERCLRAttr = s57Object.GetType().GetProperty(Attr.VERCLR.ToString()) is not null;
            var hasVERCOPAttr = s57Object.GetType().GetProperty(Attr.VERCOP.ToString()) is not null;
            var hasVERCSAAttr = s57Object.GetType().GetProperty(Attr.VERCSA.ToString()) is not null;
            var hasVERCCLAttr = s57Object.GetType().GetProperty(Attr.VERCCL.ToString()) is not null;

            // A type that defines VERACC but none of VERCLR, VERCOP, VERCSA or VERCCL passes here
            // without its attributes being examined. A type without a VERACC property still goes
            // on to the test below.
            if(hasVeraccAttr && !hasVERCLRAttr && !hasVERCOPAttr && !hasVERCSAAttr && !hasVERCCLAttr)
            {
                return null;
            }

            var attrs = s57Object.Attributes;
            // Each clearance attribute must be absent or unknown, so a single known clearance
            // value lets the object pass.
            if (attrs.HasKnown(Attr.VERACC) 
                && (attrs.HasUnknown(Attr.VERCLR) || attrs.Has(Attr.VERCLR) is false)
                && (attrs.HasUnknown(Attr.VERCOP) || attrs.Has(Attr.VERCOP) is false)
                && (attrs.HasUnknown(Attr.VERCSA) || attrs.Has(Attr.VERCSA) is false)
                && (attrs.HasUnknown(Attr.VERCCL) || attrs.Has(Attr.VERCCL) is false))
            {
                var geometry = s57Object.FRID.Geometry;

                if (geometry is null || geometry.IsValid == false)
                {
                    return null;
                }

                var geometryWater = s57Object.FRID.S57Tree.WaterGeometry;

                if (geometryWater is null || geometryWater.IsValid == false)
                {
                    return null;
                }

                // Both geometries must be valid. An object that lies only partly inside the water
                // geometry is not covered and passes.
                if (geometry.CoveredBy(geometryWater))
                {
                    return new VeraccNoVerticalClearance()
                    {
                        S57Object = s57Object
                    };
                }
            }
            return null;
        }
    }
}
