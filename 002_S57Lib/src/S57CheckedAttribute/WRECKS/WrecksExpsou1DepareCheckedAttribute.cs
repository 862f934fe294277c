/*
 * Flags a non-line wreck with a known VALSOU, and EXPSOU 1 or not known, that lies in or overlaps
 * a depth area whose range excludes the sounding. Areas come from the whole S57Tree; a covering
 * area adds its FRID, while a partial overlap adds the area plus the wreck parts GetPartArea finds
 * in the intersection. One error holds the wreck's FRID and everything collected, or null results.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.WRECKS
{
    public class WrecksExpsou1DepareCheckedAttribute : S57ObjectCheckedAttribute
    {
        #region Overrides of S57ObjectCheckedAttribute

        internal override Error Check(S57Object s57Object)
        {
            var wRECKS = (S57Lib.S57Objects.WRECKS) s57Object;
            if (wRECKS.FRID.PRIM == PRIM.L) return null;
            // A missing or invalid wreck geometry skips the check, so the spatial predicates below
            // only see usable shapes.
            if (!wRECKS.FRID.Geometry?.IsValid ?? true) return null;

            var attributes = wRECKS.Attributes;
            if (!attributes.HasKnown(Attr.VALSOU)) return null;
            // An absent or unknown EXPSOU is treated like 1; only a known other value exits.
            if (attributes.HasKnown(Attr.EXPSOU))
            {
                if (wRECKS.EXPSOU != 1) return null;
            }

            var frids = new List<FRID>();
            // Treats the range as (DRVAL1, DRVAL2]: with DRVAL1 5 and DRVAL2 10, VALSOU 5 or 11
            // selects the area and 7 does not.
            var list = s57Object.FRID.S57Tree.S57Objects
                .Where(m => m is S57Lib.S57Objects.DEPARE depare &&
                            depare.DRVAL1.HasValue && depare.DRVAL2.HasValue &&
                            (wRECKS.VALSOU <= depare.DRVAL1 || wRECKS.VALSOU > depare.DRVAL2) &&
                            m.FRID.Geometry?.IsValid == true).ToList();
            foreach (var primitive in list)
            {
                if (s57Object.FRID.Geometry.CoveredBy(primitive.FRID.Geometry)) //SET 1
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
            return new S57ObjectError.WRECKS.WrecksExpsou1Depare()
                { FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids) };
        }

        #endregion
    }
}
