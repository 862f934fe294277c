/*
 * Flags WRECKS whose SOUACC is equal to or worse than the SOUACC of an M_QUAL area that contains
 * or overlaps them. Each wreck is tested against every M_QUAL candidate. Each wreck gets one error
 * listing the matching M_QUAL records, and for a partial overlap the wreck's parts inside the
 * intersection come first.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using WRECKS_S57_Error = S57Lib.S57DocumentError.WRECKS;

namespace S57Lib.S57DocumentAnalizer.WRECKS_NS
{
    public class WrecksSouaccDegradesMqualSouacc : DocumentAnalizer
    {
        public WrecksSouaccDegradesMqualSouacc(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // Wrecks may be area or point features, while M_QUAL candidates must be valid areas
            // with SOUACC set.
            var areaObjects = S57Tree.S57Objects
                .OfType<S57Objects.WRECKS>()
                .Where(s => s.Attributes.HasKnown(Attr.SOUACC))
                .Where(s => s.FRID.Geometry?.IsValid == true)
                .Where(s => s.FRID.PRIM == Object.Feature.PRIM.A || s.FRID.PRIM == Object.Feature.PRIM.P).ToList();

            var m_ALL = S57Tree.S57Objects
                .OfType<M_QUAL>()
                .Where(s => s.FRID.Geometry?.IsValid == true)
                .Where(s => s.FRID.PRIM == Object.Feature.PRIM.A)
                .Where(s => s.SOUACC != null).ToList();

            foreach (var objArea in areaObjects)
            {
                var within = new List<FRID>();

                foreach (var objM_ALL in m_ALL)
                {
                    // Within is tried first, so a containing M_QUAL is listed alone and is not
                    // split through the intersection.
                    if (objArea.FRID.Geometry.Within(objM_ALL.FRID.Geometry))
                    {
                        // The two SOUACC values are compared directly, and equality counts: for
                        // example, 2.0 against 2.0 is reported.
                        if (objArea.SOUACC >= objM_ALL.SOUACC)
                        {
                            within.Add(objM_ALL.FRID);
                            continue;
                        }
                    }
                    else if (objArea.FRID.Geometry.Overlaps(objM_ALL.FRID.Geometry))
                    {
                        if (objArea.SOUACC >= objM_ALL.SOUACC)
                        {
                            // The wreck's feature records that GetPartArea returns for the
                            // intersection come before the M_QUAL record in the list.
                            var intersection = objArea.FRID.Geometry.Intersection(objM_ALL.FRID.Geometry);

                            var first = new GeometryPartOfArea();
                            first.GetPartArea(objArea.FRID, intersection,
                                      out List<FRID> frids, out List<VRID> vrids);

                            within.AddRange(frids);
                            within.Add(objM_ALL.FRID);
                            continue;
                        }
                    }
                }
                if (within.Count > 0)
                {
                    S57Tree.Errors.Add(new WRECKS_S57_Error.WrecksSouaccDegradesMqualSouacc()
                    {
                        FRIDS = new System.Tuple<FRID, List<FRID>>(objArea.FRID, within),
                    });
                }
            }
            return true;
        }
    }
}
