/*
 * Flags WRECKS objects whose SOUACC is no better than the accuracy derived from the CATZOC of an
 * M_QUAL that covers or overlaps them. Wrecks and M_QUAL objects are filtered once, and then each
 * wreck with a VALSOU is tested against every M_QUAL. For each hit the M_QUAL feature record is
 * collected; a partial overlap also collects the wreck's parts inside the intersection. Each wreck
 * gets one error holding its record and the collected list.
 */
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using WRECKS_S57_Error = S57Lib.S57DocumentError.WRECKS;

namespace S57Lib.S57DocumentAnalizer.WRECKS_NS
{
    public class WrecksSouaccDegradesCatzoc : DocumentAnalizer
    {
        public WrecksSouaccDegradesCatzoc(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // Wrecks need a known SOUACC and valid geometry here. VALSOU is checked per wreck
            // because the derived accuracy depends on it.
            var areaObjects = S57Tree.S57Objects
                .OfType<S57Objects.WRECKS>()
                .Where(s => s.Attributes.HasKnown(Attr.SOUACC))
                .Where(s => s.FRID.Geometry?.IsValid == true).ToList();

            var m_QUAL = S57Tree.S57Objects
                .OfType<M_QUAL>()
                .Where(s => s.FRID.Geometry?.IsValid == true)
                .Where(s => s.CATZOC != null).ToList();

            foreach (var objArea in areaObjects)
            {
                if (objArea.VALSOU != null)
                {
                    List<FRID> within = new List<FRID>();

                    foreach (var objM_QUAL in m_QUAL)
                    {
                        // Coverage is tested first, so an M_QUAL that covers the whole wreck is
                        // never cut through the intersection branch.
                        if (objArea.FRID.Geometry.CoveredBy(objM_QUAL.FRID.Geometry))
                        {
                            // When AccuracyOfDepth returns false, this M_QUAL adds nothing. The
                            // comparison is inclusive, so a SOUACC equal to the derived accuracy
                            // is still reported.
                            if (DepthAccuracy.AccuracyOfDepth(objArea.VALSOU.Value, objM_QUAL.CATZOC.Value, out double rawAccuracy))
                            {
                                if (objArea.SOUACC >= rawAccuracy)
                                {
                                    within.Add(objM_QUAL.FRID);
                                    continue;
                                }
                            }
                        }
                        else if (objArea.FRID.Geometry.Overlaps(objM_QUAL.FRID.Geometry))
                        {
                            if (DepthAccuracy.AccuracyOfDepth(objArea.VALSOU.Value, objM_QUAL.CATZOC.Value, out double rawAccuracy))
                            {
                                if (objArea.SOUACC >= rawAccuracy)
                                {
                                    // The intersection goes to GetPartArea with the wreck's
                                    // record, and the feature records it returns are listed ahead
                                    // of the M_QUAL record.
                                    var intersection = objArea.FRID.Geometry.Intersection(objM_QUAL.FRID.Geometry);

                                    var first = new GeometryPartOfArea();
                                    first.GetPartArea(objArea.FRID, intersection,
                                              out List<FRID> frids, out List<VRID> vrids);

                                    within.AddRange(frids);
                                    within.Add(objM_QUAL.FRID);
                                    continue;
                                }
                            }
                        }
                    }
                    if (within.Count > 0)
                    {
                        S57Tree.Errors.Add(new WRECKS_S57_Error.WrecksSouaccDegradesCatzoc()
                        {
                            FRIDS = new System.Tuple<FRID, List<FRID>>(objArea.FRID, within),
                        });
                    }
                }
            }
            return true;
        }
    }
}
