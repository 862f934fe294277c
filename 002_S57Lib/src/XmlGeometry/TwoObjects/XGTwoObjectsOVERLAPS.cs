/*
 * Overlap check for a pair of feature records. When the first record is a line that overlaps the
 * second, GeometryPartOfLine splits the shared part into line parts and the second record is
 * appended; point and area first records yield false.
 */
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.XmlGeometry.TwoObjects
{
    public class XGTwoObjectsOVERLAPS : IXGTwoObjects
    {
        protected override bool Op(FRID fRID, FRID fRID2, out List<FRID> fRIDRelated, out List<VRID> vRIDRelated)
        {
            fRIDRelated = null;
            vRIDRelated = null;
            if (fRID.Geometry.Overlaps(fRID2.Geometry))
            {
                var overlap = fRID.Geometry.Intersection(fRID2.Geometry);
                switch (fRID.PRIM)
                {
                    case PRIM.P:
                        break;
                    case PRIM.A:
                        break;
                    case PRIM.L:
                        
                        var xmlLine = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine();
                        xmlLine.GetPartLine(fRID, overlap, out fRIDRelated, out vRIDRelated);
                        // fRID2 goes last, after the line parts.
                        fRIDRelated.Add(fRID2);
                        return true;
                }
            }
            return false;
        }
    }
}
