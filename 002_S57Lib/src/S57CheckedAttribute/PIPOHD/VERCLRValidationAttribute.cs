/*
 * Reports an overhead pipeline without VERCLR when GetOverNavigableWaterFragments finds it over
 * navigable water. The error is a RequiredField with the PipohdMissingVerclr title. When fragment
 * FRIDs exist, the westernmost one gives the error's coordinate and the rest become related FRIDs.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.PIPOHD
{
    public class VERCLRValidationAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // An invalid or missing geometry skips the check.
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
            {
                return null;
            }

            var pipohd = (S57Lib.S57Objects.PIPOHD)s57Object;

            // If VERCLR is present in any form, the pipeline passes.
            if (pipohd.Attributes.Has(Attr.VERCLR))
            {
                return null;
            }

            // A false return from the helper means no error. Otherwise both out lists are used
            // below.
            if (!XmlGeometryMisc.GetOverNavigableWaterFragments(pipohd, out List<FRID> overNavigableWaterFrids, out List<S57Object> relatedObjects))
            {
                return null;
            }

            // Without related objects nothing is reported, even if fragments were found.
            if (relatedObjects.Any())
            {
                if (overNavigableWaterFrids.Any())
                {
                    // Sorting by X makes the smallest-X fragment the anchor coordinate. With three
                    // fragments at X 5, 2 and 9, the one at 2 is used and the other two go to
                    // FRIDRelatedObjects.
                    overNavigableWaterFrids = overNavigableWaterFrids.OrderBy(frid => frid.Coordinate.X).ToList();

                    return new RequiredField
                        ("PIPOHD",
                            $"{Attr.VERCLR}")
                        {
                            SpecialXmlMessage = $"Mandatory attribute {Attr.VERCLR} is missing from PIPOHD over navigable water.",
                            S57Object = pipohd,
                            XmlCoordinateAlt = overNavigableWaterFrids[0].Coordinate,
                            FRIDRelatedObjects = overNavigableWaterFrids.GetRange(1, overNavigableWaterFrids.Count - 1),
                            RelatedObjects = relatedObjects,
                            SpecialTitle = "PipohdMissingVerclr"
                        };
                }
                else
                {
                    // When no fragment FRID is available, the error carries only the pipeline and
                    // its related objects.
                    return new RequiredField
                        ("PIPOHD",
                            $"{Attr.VERCLR}")
                        {
                            SpecialXmlMessage = $"Mandatory attribute {Attr.VERCLR} is missing from PIPOHD over navigable water.",
                            S57Object = pipohd,
                            RelatedObjects = relatedObjects,
                            SpecialTitle = "PipohdMissingVerclr"
                        };
                }
            }
            return null;
        }
    }
}
