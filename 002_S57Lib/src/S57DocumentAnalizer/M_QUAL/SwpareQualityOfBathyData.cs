/*
 * Checks that every area M_QUAL with a known DRVAL1 lies inside swept areas. Valid area SWPARE
 * geometries are unioned once before the loop. Each M_QUAL then takes one of four outcomes: no
 * swept area at all gives a whole-object error, full coverage gives nothing, partial coverage
 * gives an error with the uncovered parts, and any other case gives a whole-object error.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.M_QUAL;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.M_QUAL_NS
{
    public class SwpareQualityOfBathyData : DocumentAnalizer
    {

        public SwpareQualityOfBathyData(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // Only M_QUAL areas with a known DRVAL1 are checked.
            var lstMQALQ = S57Tree.S57Objects.OfType<S57Objects.M_QUAL>()
                .Where(s=> s.FRID.PRIM == PRIM.A)
                .Where(s => s.Attributes.HasKnown(Attr.DRVAL1))
                .Where(s => s.FRID.Geometry?.IsValid == true)
                .ToList();
            var lstGeos = S57Tree.S57Objects.Where(s => s is SWPARE).Where(s => s.FRID.PRIM == PRIM.A).Where(s => s.FRID.Geometry?.IsValid == true).Select(s => s.FRID.Geometry).ToList();
            // The union may be null when no SWPARE qualifies. That case is handled inside the
            // loop.
            var union = new UnaryUnionOp(lstGeos).Union();
            foreach (var m_qual in lstMQALQ)
            {
                // With no swept area, every checked M_QUAL is reported as a whole.
                if (union == null)
                {
                    S57Tree.Errors.Add(new S57DocumentError.M_QUAL.SwpareQualityOfBathyData()
                    {
                        FRID = m_qual.FRID
                    });
                }
                else
                {

                    if (!m_qual.FRID.Geometry.CoveredBy(union))
                    {
                        // Covers is added so that an M_QUAL enclosing a swept area is reported by
                        // its outside part. For example, an M_QUAL square 0..10 around a SWPARE
                        // square 2..4 is not CoveredBy and does not Overlap, but it does Cover.
                        // Its difference is the large square with a hole.
                        if (m_qual.FRID.Geometry.Overlaps(union) || m_qual.FRID.Geometry.Covers(union))
                        {
                            // The difference is the portion of the M_QUAL that no swept area
                            // covers.
                            Geometry part1 = m_qual.FRID.Geometry.Difference(union);
                            var geometryPartOfArea = new GeometryPartOfArea();
                            geometryPartOfArea.GetPartArea(m_qual.FRID, part1, out var partFrids,out  _);
                            S57Tree.Errors.Add(new S57DocumentError.M_QUAL.SwpareQualityOfBathyData()
                            {
                                FRIDS = new System.Tuple<FRID, List<FRID>>(m_qual.FRID, partFrids)
                            });

                        }
                        else//если прочие объекты не покрывают полностью M_QUALu
                        {
                            // Reached when the M_QUAL is disjoint from, or only touches, the swept
                            // areas.
                            S57Tree.Errors.Add(new S57DocumentError.M_QUAL.SwpareQualityOfBathyData()
                            {
                                FRID = m_qual.FRID
                            });
                        }
                    }
                }
            }

            return true;
        }
    }
}
