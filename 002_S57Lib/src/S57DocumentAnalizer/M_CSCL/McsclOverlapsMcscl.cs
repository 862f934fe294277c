/*
 * Reports area M_CSCL objects that nest inside, or partly overlap, other M_CSCL areas. Every
 * ordered pair is visited, so one overlapping pair yields an error for each of its two members.
 * For object i, nesting adds only the other object's FRID. A partial overlap also adds the parts
 * of i inside the shared region.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError.M_CSCL;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.M_CSCL_NS
{
   public class McsclOverlapsMcscl: DocumentAnalizer
    {
        public McsclOverlapsMcscl(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            List<S57Object> lstM_CSCL = S57Tree.S57Objects.Where(s => s is S57Objects.M_CSCL).Where(s=>s.FRID.PRIM==PRIM.A).Where(g => g.FRID.Geometry?.IsValid == true).ToList();
            for(int i=0;i< lstM_CSCL.Count;i++)
            {
                var frids = new List<FRID>();
                for (int j = 0; j < lstM_CSCL.Count; j++)
                {
                    // Skipping the self pair matters because a geometry always contains itself.
                    if (i!=j)
                    {
                        // Contains and Within together catch nesting in either direction.
                        // Identical geometries satisfy both.
                        if (lstM_CSCL[i].FRID.Geometry.Contains(lstM_CSCL[j].FRID.Geometry)|| lstM_CSCL[i].FRID.Geometry.Within(lstM_CSCL[j].FRID.Geometry))
                        {
                            frids.Add(lstM_CSCL[j].FRID);
                        }
                        else if (lstM_CSCL[i].FRID.Geometry.Overlaps(lstM_CSCL[j].FRID.Geometry))
                        {
                            // The shared region is mapped back to parts of object i's own record.
                            Geometry part1 = lstM_CSCL[i].FRID.Geometry.Intersection(lstM_CSCL[j].FRID.Geometry);
                            var geometryPartOfArea = new GeometryPartOfArea();
                            geometryPartOfArea.GetPartArea(lstM_CSCL[i].FRID, part1, out var partFrids, out _);
                            frids.AddRange(partFrids);
                            frids.Add(lstM_CSCL[j].FRID);
                        }
                    }
                }
                // Pairs that are disjoint or only touch add nothing, so they produce no error.
                if (frids.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.M_CSCL.McsclOverlapsMcscl()
                    { 
                        FRIDS = new System.Tuple<FRID, List<FRID>>(lstM_CSCL[i].FRID, frids) 
                    });
                }
            }
            return true;
        }
    }
}
