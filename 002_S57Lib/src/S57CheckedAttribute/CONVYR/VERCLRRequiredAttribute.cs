/*
 * Flags a CONVYR that has valid geometry and no VERCLR attribute when
 * XmlGeometryMisc.GetOverNavigableWaterFragments succeeds and returns related objects. The
 * fragments it returns are sorted by X, smallest first. The first fragment sets the error's
 * alternate XML coordinate and the rest become related FRIDs.
 */
using S57Lib.S57ObjectError;
using Attr = S57Lib.S57Attribute.Attr;

namespace S57Lib.S57CheckedAttribute.CONVYR
{
    /// <summary>
    /// A checked attribute object for CONVYR VERCLR
    /// </summary>
    public class VERCLRRequiredAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Checks for CONVYR with missing VERCLR value over navigable water
        /// </summary>
        /// <param name="s57Object">Acceptable object types for this object check: CONVYR</param>
        /// <returns>An error if any were detected.</returns>
        internal override Errors.Error Check(S57Objects.S57Object s57Object)
        {
            if (s57Object.FRID.Geometry?.IsValid != true) return null;

            S57Objects.CONVYR convyr = (S57Objects.CONVYR)s57Object;
            if (convyr.Attributes.Has(Attr.VERCLR)) return null;

            // A false result ends the check; otherwise both output lists are read below.
            if (!XmlGeometry.XmlGeometryMisc.GetOverNavigableWaterFragments(convyr, out List<Object.Feature.FRID> fridOverDCEA, out List<S57Objects.S57Object> relatedObjects))
                return null;

            // A true result with no related objects still yields no error.
            if (relatedObjects.Any())
            {
                if (fridOverDCEA.Any())
                {
                    // Example: fragments at X 5, 2 and 9 sort to 2, 5, 9. The one at 2 becomes
                    // XmlCoordinateAlt and the other two go to FRIDRelatedObjects. With a single
                    // fragment, GetRange(1, 0) gives an empty list.
                    fridOverDCEA = new(fridOverDCEA.OrderBy(frid => { return frid.Coordinate.X; }));

                    return new RequiredField("CONVYR", "VERCLR")
                    {
                        SpecialXmlMessage = "Mandatory attribute VERCLR is missing from CONVYR over navigable water.",
                        S57Object = convyr,
                        XmlCoordinateAlt = fridOverDCEA[0].Coordinate,
                        FRIDRelatedObjects = fridOverDCEA.GetRange(1, fridOverDCEA.Count - 1),
                        RelatedObjects = relatedObjects,
                        SpecialTitle = "ConvyrMissingVerclr"
                    };
                }
                // Without fragments, the error carries no coordinate override.
                return new RequiredField("CONVYR", "VERCLR")
                {
                    SpecialXmlMessage = "Mandatory attribute VERCLR is missing from CONVYR over navigable water.",
                    S57Object = convyr,
                    RelatedObjects = relatedObjects,
                    SpecialTitle = "ConvyrMissingVerclr"
                };
            }

            return null;
        }
    }
}
