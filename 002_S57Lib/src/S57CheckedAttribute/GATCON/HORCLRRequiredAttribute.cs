/*
 * Reports a GATCON without HORCLR that lies over navigable water.
 * XmlGeometryMisc.GetOverNavigableWaterFragments supplies the gate's fragments over water and the
 * water objects involved. A false return, or no related objects, gives no error. When there are
 * fragments, the one with the smallest X coordinate sets the error's location and the rest are
 * attached as related records. Without fragments, the error carries only the gate and its related
 * objects.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.GATCON
{
    /// <summary>
    /// HORCLR required for a GATCON overlapping Navigable water
    /// Mandatory attributes of (at least) one object of type GATCON need to be defined:
    ///
    /// - Horizontal clearance (HORCLR[2]);
    /// </summary>
    public class HORCLRRequiredAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;

            var gatcon = (S57Objects.GATCON)s57Object;
            // Any HORCLR entry found by Has ends the check before the navigable-water lookup.
            if (gatcon.Attributes.Has(Attr.HORCLR))
                return null;

            if (!XmlGeometryMisc.GetOverNavigableWaterFragments(gatcon, out List<FRID> fragments, out List<S57Object> relatedObjects))
                return null;

            if (relatedObjects.Any())
            {
                if (fragments.Any())
                {
                    // For fragments at X 7, 2 and 9, the one at 2 becomes XmlCoordinateAlt and
                    // those at 7 and 9 go to FRIDRelatedObjects; a single fragment leaves an empty
                    // related list.
                    fragments = fragments.OrderBy(frid => frid.Coordinate.X).ToList();

                    return new S57ObjectError.RequiredField(nameof(GATCON), nameof(Attr.HORCLR))
                    {
                        SpecialXmlMessage =
                            $"Mandatory attribute {nameof(Attr.HORCLR)} is missing from GATCON over navigable water.",
                        S57Object = gatcon,
                        XmlCoordinateAlt = fragments[0].Coordinate,
                        FRIDRelatedObjects = fragments.GetRange(1, fragments.Count - 1),
                        RelatedObjects = relatedObjects,
                        SpecialTitle = "GatconMissingHorclr",
                    };
                }
                else
                {
                    return new S57ObjectError.RequiredField(nameof(GATCON), nameof(Attr.HORCLR))
                    {
                        SpecialXmlMessage =
                            $"Mandatory attribute {nameof(Attr.HORCLR)} is missing from GATCON over navigable water.",
                        S57Object = gatcon,
                        RelatedObjects = relatedObjects,
                        SpecialTitle = "GatconMissingHorclr",
                    };
                }
            }

            return null;
        }
    }
}
