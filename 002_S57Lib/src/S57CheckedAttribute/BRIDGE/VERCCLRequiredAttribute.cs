/*
 * Requires VERCCL on an opening BRIDGE over navigable water. A non-opening bridge, one that
 * already has VERCCL, one with invalid geometry, or one for which GetOverNavigableWaterFragments
 * fails or finds no water objects passes with null. Fragments, when present, are sorted by X so
 * that the one with the lowest X places the error and the rest are related FRIDs. Without
 * fragments, the error lists only the water objects.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;
using S57Attr = S57Lib.S57Attribute.Attr;

namespace S57Lib.S57CheckedAttribute.BRIDGE
{
    public class VERCCLRequiredAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;
            var obj = (S57Objects.BRIDGE)s57Object;
            // Only opening bridges are checked; a non-opening bridge or one already holding VERCCL
            // gives no error.
            if (!obj.IsOpen || obj.Attributes.Has(S57Attr.VERCCL))
                return null;
            if (!XmlGeometryMisc.GetOverNavigableWaterFragments(obj, out var overNavigableFrids, out var overNavigableObjects))
                return null;
            if (overNavigableObjects.Any())
            {
                if (overNavigableFrids.Any())
                {
                    // The sort puts the fragment with the lowest X first, and GetRange(1, Count -
                    // 1) takes the rest; with one fragment that is GetRange(1, 0), an empty list.
                    overNavigableFrids = overNavigableFrids.OrderBy(frid => frid.Coordinate.X).ToList();
                    return new RequiredField("BRIDGE", "VERCCL")
                    {
                        SpecialXmlMessage = "Mandatory attribute VERCCL is missing from opening BRIDGE over navigable water.",
                        S57Object = obj,
                        XmlCoordinateAlt = overNavigableFrids[0].Coordinate,
                        FRIDRelatedObjects = overNavigableFrids.GetRange(1, overNavigableFrids.Count - 1),
                        RelatedObjects = overNavigableObjects,
                        SpecialTitle = "BridgeMissingVerccl"
                    };
                }

                return new RequiredField("BRIDGE", "VERCCL")
                {
                    SpecialXmlMessage = "Mandatory attribute VERCCL is missing from opening BRIDGE over navigable water.",
                    S57Object = obj,
                    RelatedObjects = overNavigableObjects,
                    SpecialTitle = "BridgeMissingVerccl"
                };
            }
            return null;
        }
    }
}
