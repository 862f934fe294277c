/*
 * Requires CATBRG on a BRIDGE over navigable water. Bridges with invalid geometry, with CATBRG
 * already set, or for which GetOverNavigableWaterFragments fails or finds no water objects pass
 * with null. When fragments are found, they are sorted by X: the one with the lowest X places the
 * error, and the rest become related FRIDs. When there are water objects but no fragments, the
 * error carries only the bridge and those objects.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;
using S57Attr = S57Lib.S57Attribute.Attr;

namespace S57Lib.S57CheckedAttribute.BRIDGE
{
    public class CATBRGRequiredAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;
            // The cast throws if this attribute is attached to an object that is not a BRIDGE.
            var obj = (S57Objects.BRIDGE)s57Object;
            if (obj.Attributes.Has(S57Attr.CATBRG))
                return null;
            if (!XmlGeometryMisc.GetOverNavigableWaterFragments(obj, out var overNavigableFrids, out var overNavigableObjects))
                return null;
            if (overNavigableObjects.Any())
            {
                if (overNavigableFrids.Any())
                {
                    // For fragments at X 3, 1 and 2, the error is placed at X 1 and the other two
                    // are listed; a single fragment gives an empty related list.
                    overNavigableFrids = overNavigableFrids.OrderBy(frid => frid.Coordinate.X).ToList();
                    return new RequiredField("BRIDGE", "CATBRG")
                    {
                        SpecialXmlMessage = "Mandatory attribute CATBRG is missing from BRIDGE over navigable water.",
                        S57Object = obj,
                        XmlCoordinateAlt = overNavigableFrids[0].Coordinate,
                        FRIDRelatedObjects = overNavigableFrids.GetRange(1, overNavigableFrids.Count - 1),
                        RelatedObjects = overNavigableObjects,
                        SpecialTitle = "BridgeMissingCatbrg"
                    };
                }

                return new RequiredField("BRIDGE", "CATBRG")
                {
                    SpecialXmlMessage = "Mandatory attribute CATBRG is missing from BRIDGE over navigable water.",
                    S57Object = obj,
                    RelatedObjects = overNavigableObjects,
                    SpecialTitle = "BridgeMissingCatbrg"
                };
            }
            return null;
        }
    }
}
