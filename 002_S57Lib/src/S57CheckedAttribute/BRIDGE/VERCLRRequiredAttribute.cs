/*
 * Requires VERCLR on a non-opening BRIDGE over navigable water whose CATBRG is present and known.
 * Bridges that fail any of those conditions, already have VERCLR, have invalid geometry, or for
 * which GetOverNavigableWaterFragments fails or finds no water objects give null. Fragments, when
 * present, are sorted by X: the one with the lowest X places the error and the rest become related
 * FRIDs. Without fragments, the error lists only the water objects.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;
using S57Attr = S57Lib.S57Attribute.Attr;

namespace S57Lib.S57CheckedAttribute.BRIDGE
{
    public class VERCLRRequiredAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {

            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;
            var obj = (S57Objects.BRIDGE)s57Object;
            // A missing or unknown CATBRG skips the bridge here, so these bridges are not reported
            // for VERCLR.
            if (obj.IsOpen || !obj.Attributes.Has(S57Attr.CATBRG) || obj.Attributes.HasUnknown(S57Attr.CATBRG) || obj.Attributes.Has(S57Attr.VERCLR))
                return null;
            if (!XmlGeometryMisc.GetOverNavigableWaterFragments(obj, out var overNavigableFrids, out var overNavigableObjects))
                return null;
            if (overNavigableObjects.Any())
            {
                if (overNavigableFrids.Any())
                {
                    // Sorting by X makes the first fragment the error position, and GetRange(1,
                    // Count - 1) lists the others; a single fragment leaves the related list
                    // empty.
                    overNavigableFrids = overNavigableFrids.OrderBy(frid => frid.Coordinate.X).ToList();
                    return new RequiredField("BRIDGE", "VERCLR")
                    {
                        SpecialXmlMessage = "Mandatory attribute VERCLR is missing from non-opening BRIDGE over navigable water.",
                        S57Object = obj,
                        XmlCoordinateAlt = overNavigableFrids[0].Coordinate,
                        FRIDRelatedObjects = overNavigableFrids.GetRange(1, overNavigableFrids.Count - 1),
                        RelatedObjects = overNavigableObjects,
                        SpecialTitle = "BridgeMissingVerclr"
                    };
                }

                return new RequiredField("BRIDGE", "VERCLR")
                {
                    SpecialXmlMessage = "Mandatory attribute VERCLR is missing from non-opening BRIDGE over navigable water.",
                    S57Object = obj,
                    RelatedObjects = overNavigableObjects,
                    SpecialTitle = "BridgeMissingVerclr"
                };
            }
            return null;
        }
    }
}
