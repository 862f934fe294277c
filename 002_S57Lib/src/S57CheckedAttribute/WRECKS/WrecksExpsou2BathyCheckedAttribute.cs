/*
 * Flags a non-line wreck whose EXPSOU is known and equal to 2 when its known VALSOU is deeper than
 * DRVAL1 of a DEPARE or DRGARE area it lies within or overlaps. Areas strictly containing the
 * wreck add their FRID; partial overlaps add the area and the wreck parts GetPartArea reports in
 * the intersection. One error pairs the wreck's FRID with the collected FRIDs, or null is
 * returned.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.WRECKS
{
    public class WrecksExpsou2BathyCheckedAttribute : S57ObjectCheckedAttribute
    {
        #region Overrides of S57ObjectCheckedAttribute

        internal override Error Check(S57Object s57Object)
        {
            var wRECKS = (S57Lib.S57Objects.WRECKS) s57Object;
            if (wRECKS.FRID.PRIM == PRIM.L) return null;
            // Null or invalid wreck geometry skips the check.
            if (!wRECKS.FRID.Geometry?.IsValid ?? true) return null;

            var attributes = wRECKS.Attributes;
            if (!attributes.HasKnown(Attr.VALSOU)) return null;
            // Unlike the EXPSOU 1 checks, an absent or unknown EXPSOU exits here.
            if (!attributes.HasKnown(Attr.EXPSOU)) return null;
            if (wRECKS.EXPSOU != 2) return null;

            var frids = new List<FRID>();
            // DRVAL1 is read by reflection as double? so one filter serves both area types; a null
            // value makes the comparison false. Example: VALSOU 12 selects an area with DRVAL1 10,
            // not one with 12.
            var list = s57Object.FRID.S57Tree.S57Objects
                .Where(m => (m is S57Lib.S57Objects.DEPARE || m is S57Lib.S57Objects.DRGARE) && m.Attributes.Has(Attr.DRVAL1) && wRECKS.VALSOU > (double?) m.GetType().GetProperty("DRVAL1")?.GetValue(m) && m.FRID.Geometry?.IsValid == true).ToList();
            foreach (var primitive in list)
            {
                // Within, unlike CoveredBy, rejects a wreck lying only on the area's boundary, so
                // such a wreck counts only through the overlap branch, if at all.
                if (s57Object.FRID.Geometry.Within(primitive.FRID.Geometry)) //SET 1
                {
                    frids.Add(primitive.FRID);
                } else if (s57Object.FRID.Geometry.Overlaps(primitive.FRID.Geometry))  //SET 2
                {
                    Geometry intersection = s57Object.FRID.Geometry.Intersection(primitive.FRID.Geometry);
                    var xset = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();
                    xset.GetPartArea(s57Object.FRID, intersection, out var affectedFRIDs, out var affectedVRIDs);
                    frids.AddRange(affectedFRIDs);
                    frids.Add(primitive.FRID);
                }
            }
            if (frids.Count == 0) return null;
            return new S57ObjectError.WRECKS.WrecksExpsou2Bathy()
                { FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids) };
        }

        #endregion
    }
}
