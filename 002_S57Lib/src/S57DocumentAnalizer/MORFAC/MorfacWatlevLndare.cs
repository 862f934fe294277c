/*
 * Flags area MORFAC objects with WATLEV 1, 2 or 6 that are not fully covered by land area. All
 * valid area LNDARE geometries are merged once into a single land geometry, and each qualifying
 * MORFAC is tested against it. A partial overlap gives an error listing the MORFAC parts outside
 * land. Any other uncovered case, such as lying wholly offshore, gives an error on the whole
 * object.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.MORFAC;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.MORFAC_NS
{
    public class MorfacWatlevLndare : DocumentAnalizer
    {
        public MorfacWatlevLndare(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // Invalid or null LNDARE geometries are left out of the union. The ?? fallback to an
            // empty polygon keeps the CoveredBy calls below from receiving null.
            Geometry lndare = new UnaryUnionOp(S57Tree.S57Objects.Where(s => s is LNDARE).Where(s => s.FRID.PRIM == PRIM.A).Select(s=>s.FRID.Geometry).Where(g => g?.IsValid == true).ToList()).Union() ?? GeometryFactory.Default.CreatePolygon();
            var watlevValues = new List<int?> { 1, 2, 6 };
            //watlev ( значення 1, 2 або 6)
            foreach (S57Object s57object in S57Tree.S57Objects.Where(s => s is S57Objects.MORFAC m && watlevValues.Contains(m.WATLEV)).Where(s => s.FRID.PRIM == PRIM.A).Where(g => g.FRID.Geometry?.IsValid == true).ToList())
            {
                if (s57object.FRID.Geometry != null)
                {
                    // A MORFAC fully covered by land raises nothing.
                    if (!s57object.FRID.Geometry.CoveredBy(lndare))
                    {
                        // Overlaps needs each geometry to have interior outside the other. A
                        // MORFAC that encloses all of the land therefore falls to the whole-object
                        // branch.
                        if (s57object.FRID.Geometry.Overlaps(lndare))
                        {
                            // The difference is the MORFAC portion outside land. GetPartArea maps
                            // it back to the parts of the MORFAC record.
                            Geometry part1 = s57object.FRID.Geometry.Difference(lndare);
                            var geometryPartOfArea = new GeometryPartOfArea();
                            geometryPartOfArea.GetPartArea(s57object.FRID, part1, out var partFrids, out  _);
                            S57Tree.Errors.Add(new S57DocumentError.MORFAC.MorfacWatlevLndare()
                            {
                                FRIDS = new System.Tuple<FRID, List<FRID>>(s57object.FRID, partFrids)
                            });

                        }
                        else//если прочие объекты не покрывают полностью MORFAC
                        {
                            // Reported without parts because no partial overlap was found.
                            S57Tree.Errors.Add(new S57DocumentError.MORFAC.MorfacWatlevLndare()
                            {
                                S57Object = s57object
                            });
                        }
                    }
                }
            }
            return true;
        }

       
    }
}
