/*
 * Reports ice areas that the combined land, depth and unsurveyed area geometry does not fully
 * cover. The covering union is built once, and then each ICEARE with a valid geometry is tested
 * against it. A partial overlap is narrowed to its uncovered difference and split into feature
 * parts, while any other uncovered case reports the whole FRID.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.S57DocumentError.ICEARE;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using Tuple = System.Tuple;

namespace S57Lib.S57DocumentAnalizer.ICEARE_NS
{
    /// <summary>
    /// Searches the S57 document for ICEARE objects that are not covered by LNDARE, DEPARE or UNSARE objects
    /// </summary>
    public class IceareNotCovered : DocumentAnalizer
    {
        public IceareNotCovered(S57Tree s57Tree) : base(s57Tree) { }
        public override bool Analize()
        {
            // The union is built once before the loop, so every ice area is tested against the
            // same geometry; a null or invalid result is handled per feature below.
            Geometry unionCovered = Geomery.NtsOperations.Union(new List<Geometry>() { this.S57Tree.LndareGeometry, this.S57Tree.DEPAREsUNSAREsGeometry });
            foreach (var s in this.S57Tree.S57Objects.Where(s => s is S57Lib.S57Objects.ICEARE).Where(g => g.FRID.Geometry?.IsValid ?? false).ToList())
            {
                // Without a usable union nothing can be shown to be covered, so every valid ice
                // area is reported by its whole FRID.
                if (unionCovered == null || !unionCovered.IsValid)
                {
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.ICEARE.IceareNotCovered {  FRID = s.FRID });
                }
                else if (!s.FRID.Geometry.CoveredBy(unionCovered))
                {
                    // Overlaps is false both when the ice area is disjoint from the union and when
                    // it wholly contains it, so both cases go to the whole-feature report in the
                    // else branch.
                    if (s.FRID.Geometry.Overlaps(unionCovered))
                    {
                        Geometry frid = s.FRID.Geometry.Difference(unionCovered);

                        GeometryPartOfArea gpa = new GeometryPartOfArea();
                        List<Object.Feature.FRID> fRIDS;
                        List<Object.Spatial.VRID> vRIDS;
                        // The difference holds only the uncovered remainder; GetPartArea maps it
                        // back to FRIDs, which the error pairs with the source FRID.
                        gpa.GetPartArea(s.FRID, frid, out fRIDS, out vRIDS);
                        this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.ICEARE.IceareNotCovered {  FRIDS = new Tuple<Object.Feature.FRID,List<Object.Feature.FRID>>(s.FRID, fRIDS) });
                    }
                    else
                    {
                        this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.ICEARE.IceareNotCovered { FRID = s.FRID });
                    }
                }
            }
            return true;
        }
    }
}
