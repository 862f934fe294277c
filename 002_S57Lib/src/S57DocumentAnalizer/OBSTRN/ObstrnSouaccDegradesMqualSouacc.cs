/*
 * Reports OBSTRN objects with a known SOUACC whose SOUACC is not lower than that of an area M_QUAL
 * they fall in. Every OBSTRN is tested against each M_QUAL that has a non-null SOUACC. A wholly
 * inside obstruction adds only the M_QUAL record. A partly inside area or line obstruction adds
 * its inside parts plus the M_QUAL record. All hits for one OBSTRN are gathered into a single
 * error.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.OBSTRN;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.OBSTRN_NS
{
    public class ObstrnSouaccDegradesMqualSouacc : DocumentAnalizer
    {
        public ObstrnSouaccDegradesMqualSouacc(S57Tree s57Tree) : base(s57Tree)
        {
            
        }
        public override bool Analize()
        {
            // OBSTRN objects of any primitive are taken. A single point can only match through the
            // Within test.
            List<S57Objects.OBSTRN> oBSTRNs = S57Tree.S57Objects.OfType<S57Objects.OBSTRN>().Where(s => s.Attributes.HasKnown(Attr.SOUACC)).Where(s => s.FRID.Geometry?.IsValid==true).ToList();
            List<S57Objects.M_QUAL> m_QUALs = S57Tree.S57Objects.OfType<S57Objects.M_QUAL>().Where(s => s.FRID.Geometry?.IsValid==true).Where(s=>s.FRID.PRIM==Object.Feature.PRIM.A).Where(s=>s.SOUACC!=null).ToList();
            foreach (S57Objects.OBSTRN oBSTRN in oBSTRNs)
            {
                // Collects hits across all M_QUAL zones so one OBSTRN yields at most one error.
                var frids = new List<FRID>();
                foreach (S57Objects.M_QUAL m_QUAL in m_QUALs)
                {
                    if (oBSTRN.FRID.Geometry.Within(m_QUAL.FRID.Geometry))//obstrn w m_qual
                    {
                        // Equal accuracy counts as degrading. For example, an OBSTRN SOUACC of 5
                        // against an M_QUAL SOUACC of 5 is reported, while 4 against 5 is not.
                        if (oBSTRN.SOUACC >= m_QUAL.SOUACC)
                        { frids.Add(m_QUAL.FRID); }
                    }
                    else if (oBSTRN.FRID.Geometry.Overlaps(m_QUAL.FRID.Geometry))
                    {
                        // Overlaps needs the same dimension, so this branch serves area
                        // obstructions that lie partly inside the zone.
                        if (oBSTRN.SOUACC >= m_QUAL.SOUACC)
                        {
                            // The intersection is the part of the obstruction inside the zone,
                            // mapped back to parts of its area record.
                            Geometry part1 = oBSTRN.FRID.Geometry.Intersection(m_QUAL.FRID.Geometry);
                            var geometryPartOfArea = new GeometryPartOfArea();
                            geometryPartOfArea.GetPartArea(oBSTRN.FRID, part1, out var partFrids, out var vrids);
                            frids.AddRange(partFrids);
                            frids.Add(m_QUAL.FRID);

                        }
                    }
                    else if (oBSTRN.FRID.Geometry.Crosses(m_QUAL.FRID.Geometry))
                    {
                        // Crosses serves line obstructions passing partly through the zone. Their
                        // inside portion is mapped back to line parts.
                        if (oBSTRN.SOUACC >= m_QUAL.SOUACC)
                        {
                            Geometry part1 = oBSTRN.FRID.Geometry.Intersection(m_QUAL.FRID.Geometry);
                            var geometryPartOfArea = new GeometryPartOfLine();
                            geometryPartOfArea.GetPartLine(oBSTRN.FRID, part1, out var partFrids, out var vrids);
                            frids.AddRange(partFrids);
                            frids.Add(m_QUAL.FRID);
                        }
                    }
                }

                // An OBSTRN with no degrading zone adds no error.
                if (frids.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.OBSTRN.ObstrnSouaccDegradesMqualSouacc()
                    {
                        FRIDS = new System.Tuple<FRID, List<FRID>>(oBSTRN.FRID, frids)
                    });
                }
            }
            return true;
        }

    }
}
