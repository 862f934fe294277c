/*
 * Reports a CBLSUB line that lies on area LNDARE features. A cable covered by a land area adds
 * that land FRID, plus the vector records the two share according to Coincident.CoincidentVrids. A
 * cable that crosses a land area adds the FRIDs that GeometryPartOfLine builds from the
 * intersection, plus the land FRID. The error pairs the cable FRID with all collected FRIDs and
 * lists the shared VRIDs.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57ObjectError.CBLSUB;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.CBLSUB
{
    using S57Lib.S57Objects;
    public class CblsubLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.FSPTS == null) return null; //C-1- 5.3.4.1.1.b 10-1 
            var cblsub = (S57Objects.CBLSUB) s57Object;
            // Only line cables with valid geometry are tested.
            if (!(cblsub.FRID.Geometry?.IsValid ?? false) || cblsub.FRID.PRIM != PRIM.L) return null;

            var lndAreas = s57Object.FRID.S57Tree.S57Objects.Where(s => s is LNDARE && s.FRID.PRIM == PRIM.A)
                .ToList();
            var frids = new List<FRID>();
            var vrids = new List<VRID>();
            foreach (var s57 in lndAreas)
            {
                if (!(s57.FRID.Geometry?.IsValid ?? false)) continue;

                // CoveredBy also holds when the cable lies along the land boundary, so shared
                // edges end up in this branch.
                if (cblsub.FRID.Geometry.CoveredBy(s57.FRID.Geometry))
                {
                    var v = Coincident.CoincidentVrids(cblsub.FRID, s57.FRID);
                    if (v.Count > 0)
                        vrids.AddRange(v);
                    frids.Add(s57.FRID);
                }
                else if (cblsub.FRID.Geometry.Crosses(s57.FRID.Geometry))
                {
                    var g = cblsub.FRID.Geometry.Intersection(s57.FRID.Geometry);
                    var p = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine();
                    // The intersection gives the on-land part of the cable; the VRIDs from
                    // GetPartLine are not used.
                    p.GetPartLine(cblsub.FRID, g, out var ff, out var vv);
                    frids.AddRange(ff);
                    frids.Add(s57.FRID);
                    continue;
                }
            }

            if (frids.Count == 0) return null;
            return new CblsubLndare
                   {
                       FRIDS = new Tuple<FRID, List<FRID>>(cblsub.FRID, frids),
                       VRIDRelatedObjects = vrids
                   };
        }
    }
}
