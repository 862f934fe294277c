/*
 * Requires an overhead cable line (CBLOHD) that lies over navigable water to carry VERCSA or
 * VERCLR. The check is skipped for invalid geometry, for a primitive other than a line, or when
 * either attribute is present. GetOverNavigableWaterFragments supplies the over-water fragment
 * FRIDs and the water objects, and a false result means no error. When fragments exist, the
 * leftmost one sets the error's coordinate and the rest become related positions. Without
 * fragments, only the objects are attached.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.CBLOHD
{
    public class VERCSAVERCLRRequiredAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false)) return null;
            var cblohd = (S57Objects.CBLOHD)s57Object;
            if (cblohd.FRID.PRIM != PRIM.L || 
                cblohd.Attributes.Has(Attr.VERCSA) ||
                cblohd.Attributes.Has(Attr.VERCLR)) return null;

            if (!XmlGeometryMisc.GetOverNavigableWaterFragments(cblohd, out var frids, out var objs427)) return null;

            // The error is raised only when at least one water object was found.
            if (objs427.Any())
            {
                if (frids.Any())
                {
                    // Sorting by X makes the leftmost fragment the reported coordinate.
                    frids = frids.OrderBy(frid => frid.Coordinate.X).ToList();
                    return new RequiredField("CBLOHD", "VERCSA,VERCLR")
                    {
                        SpecialXmlMessage  = "One of the mandatory attributes VERCSA or VERCLR is missing from CBLOHD over navigable water.",
                        S57Object          = cblohd,
                        XmlCoordinateAlt   = frids[0].Coordinate,
                        FRIDRelatedObjects = frids.GetRange(1, frids.Count - 1),
                        RelatedObjects = objs427,
                        SpecialTitle       = "CblohdMissingVercsaVerclr"
                    };
                }
                return new RequiredField("CBLOHD", "VERCSA,VERCLR")
                {
                    SpecialXmlMessage  = "One of the mandatory attributes VERCSA or VERCLR is missing from CBLOHD over navigable water.",
                    S57Object          = cblohd,
                    RelatedObjects = objs427,
                    SpecialTitle       = "CblohdMissingVercsaVerclr"
                };
            }

            return null;
        }
    }
}
