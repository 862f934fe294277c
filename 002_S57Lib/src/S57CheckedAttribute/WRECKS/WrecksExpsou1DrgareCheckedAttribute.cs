/*
 * Flags a non-line wreck with a known VALSOU, and EXPSOU 1 or not known, that lies in or overlaps
 * a DRGARE area whose depth range excludes the sounding. Candidates come from the whole S57Tree; a
 * covering area adds its FRID, a partial overlap adds the area and the wreck parts GetPartArea
 * returns for the intersection. A single error with the wreck's FRID and the collected FRIDs is
 * returned, or null when none match.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.WRECKS
{
    public class WrecksExpsou1DrgareCheckedAttribute : S57ObjectCheckedAttribute
    {
        #region Overrides of S57ObjectCheckedAttribute

        internal override Error Check(S57Object s57Object)
        {
            var wRECKS = (S57Lib.S57Objects.WRECKS) s57Object;
            if (wRECKS.FRID.PRIM == PRIM.L) return null;
            // Null or invalid wreck geometry ends the check before any spatial predicate runs.
            if (!wRECKS.FRID.Geometry?.IsValid ?? true) return null;
            
            var attributes = wRECKS.Attributes;
            if (!attributes.HasKnown(Attr.VALSOU)) return null;
            // Absent or unknown EXPSOU counts as 1; only a known different value skips.
            if (attributes.HasKnown(Attr.EXPSOU))
            {
                if (wRECKS.EXPSOU != 1) return null;
            }

            var frids = new List<FRID>();
            // Selects areas whose range (DRVAL1, DRVAL2] excludes VALSOU, skipping ranges of zero
            // width: DRVAL1 and DRVAL2 both 8 is never selected, while 6 to 9 is selected for
            // VALSOU 6 but not 7.
            var list = s57Object.FRID.S57Tree.S57Objects
                .Where(m => m is S57Lib.S57Objects.DRGARE drgare && 
                            drgare.DRVAL1.HasValue && drgare.DRVAL2.HasValue && 
                            (wRECKS.VALSOU <= drgare.DRVAL1 || wRECKS.VALSOU > drgare.DRVAL2) && drgare.DRVAL1 != drgare.DRVAL2 &&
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
            return new S57ObjectError.WRECKS.WrecksExpsou1Drgare()
                { FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids) };
        }

        #endregion
    }
}
