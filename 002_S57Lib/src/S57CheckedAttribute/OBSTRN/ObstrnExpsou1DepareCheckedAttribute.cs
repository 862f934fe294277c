/*
 * Reports an obstruction whose known sounding falls outside the depth range of DEPARE areas it
 * touches. It only checks when EXPSOU is unset, unknown, or equal to 1. For each matching DEPARE,
 * it decides how much of the obstruction to report from how the two geometries relate. The
 * collected features are passed to the ObstrnExpsou1Depare error together with the obstruction's
 * own FRID.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.Errors; 
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using S57Lib.S57ObjectError.OBSTRN; 
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.OBSTRN
{
    using S57Lib.S57Objects;
    public class ObstrnExpsou1DepareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var obstrn = (S57Lib.S57Objects.OBSTRN)s57Object;
            // Geometry tests below need a valid geometry, so an obstruction without one passes.
            if (!(obstrn.FRID.Geometry?.IsValid ?? false))
            {
                return null;
            }
            var tree = obstrn.Attributes;
            if (!(tree.HasKnown(Attr.VALSOU)))
            {
                 return null;
            }             
            // A known EXPSOU other than 1 leaves the object unchecked.
            if (tree.HasKnown(Attr.EXPSOU) && obstrn.EXPSOU != 1)
            {
                return null;
            }  

            var list = new List<FRID>();
            var listVRID = new List<VRID>();
            // Selects area DEPAREs with both DRVAL1 and DRVAL2 whose range does not hold the
            // sounding. A sounding of 3 with DRVAL1 5 and DRVAL2 10 is selected because 3 <= 5. A
            // sounding of 7 in that range is not.
            foreach (var m in s57Object.FRID.S57Tree.S57Objects
                                    .Where(m => (m is DEPARE depare) && (depare.Attributes.Has(Attr.DRVAL1) && 
                                    depare.Attributes.Has(Attr.DRVAL2)) && (obstrn.VALSOU <= depare.DRVAL1 || obstrn.VALSOU > depare.DRVAL2) 
                                    && depare.FRID.PRIM == PRIM.A)
                                    .Where(m => m.FRID.Geometry?.IsValid ?? false).ToList())
            {
                // The else-if order matters: containment reports the whole obstruction, and the
                // later tests only run when it is not contained.
                if (s57Object.FRID.Geometry.Within(m.FRID.Geometry))
                {
                    list.Add(m.FRID);
                }
                else if (s57Object.FRID.Geometry.Overlaps(m.FRID.Geometry))
                {
                    // For a partial overlap, GetPartArea turns the shared part into FRIDs that are
                    // reported alongside the DEPARE.
                    var intersection = s57Object.FRID.Geometry.Intersection(m.FRID.Geometry);
                    GeometryPartOfArea geometryPartOfArea = new GeometryPartOfArea();
                    geometryPartOfArea.GetPartArea(s57Object.FRID, intersection, out List<FRID> fridsAlt,out List<VRID> vrids);
                    list.AddRange(fridsAlt);
                    list.Add(m.FRID);
                }
                else if (s57Object.FRID.Geometry.Crosses(m.FRID.Geometry))
                {
                    // A crossing adds a clone of the obstruction placed at the centroid of the
                    // intersection.
                    var intersection = s57Object.FRID.Geometry.Intersection(m.FRID.Geometry);
                    list.Add(s57Object.FRID.CloneForXml(intersection.Centroid.Coordinate));
                    list.Add(m.FRID);
                }
            }
            // No selected DEPARE related to the geometry means no error.
            if (list.Count == 0) return null;
            return new ObstrnExpsou1Depare
            {
                FRIDS =  new System.Tuple<FRID,List<FRID>> (s57Object.FRID, list),
                VRIDRelatedObjects = listVRID.Count > 0 ? listVRID : null
            };
        }
    }
}
