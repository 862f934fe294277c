/*
 * Compares ORIENT between line NAVLNE and line RECTRC objects that share vector records. For each
 * pair with coincident records, there are three cases. If only one side has a known ORIENT, the
 * pair is reported. If both have one and the RECTRC value is neither the NAVLNE value nor its
 * Direction.Opposite, the pair is also reported. If neither has one, nothing is checked. Every
 * pair is tested, so a NAVLNE can collect several errors.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.NAVLNE;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.NAVLNE_NS
{
    public class NavlneCoincidentRectrcOrient : DocumentAnalizer
    {
        public NavlneCoincidentRectrcOrient(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            List<S57Objects.NAVLNE> navlnes = S57Tree.S57Objects.OfType<S57Objects.NAVLNE>().Where(s => s.FRID.Geometry?.IsValid == true&&s.FRID.PRIM==PRIM.L).ToList();
            List<RECTRC> rETRCS = S57Tree.S57Objects.OfType<RECTRC>().Where(s => s.FRID.Geometry?.IsValid == true && s.FRID.PRIM == PRIM.L).ToList();
            foreach (S57Objects.NAVLNE navlne in navlnes)
            {
              foreach (RECTRC rETRC in rETRCS)
                {
                    // A null or empty result means the two lines share no vector records, so the
                    // pair is skipped.
                    var crVrids = Coincident.CoincidentVrids(navlne.FRID, rETRC.FRID);
                    if (crVrids != null && crVrids.Count > 0)
                    {
                        if (navlne.Attributes.HasKnown(Attr.ORIENT) || rETRC.Attributes.HasKnown(Attr.ORIENT))
                        {
                            // Exactly one side carries ORIENT, which counts as a mismatch.
                            if (!navlne.Attributes.HasKnown(Attr.ORIENT) || !rETRC.Attributes.HasKnown(Attr.ORIENT))
                            {
                                S57Tree.Errors.Add(new S57DocumentError.NAVLNE.NavlneCoincidentRectrcOrient()
                                {
                                    S57Object = navlne,
                                    RelatedObjects = new List<S57Object> { rETRC },
                                   VRIDRelatedObjects = crVrids
                                });
                            }
                            else if(navlne.ORIENT!=null)
                            {
                                // A null ORIENT property on either side ends the check for this
                                // pair without an error.
                                if(rETRC.ORIENT!=null)
                                {
                                    // The difference is compared with exact zero and no tolerance,
                                    // so any nonzero gap counts as not equal.
                                    if (Direction.RaznostAbs((double)rETRC.ORIENT,(double) navlne.ORIENT)!=0)
                                    {
                                        // A RECTRC aligned with the reverse of the NAVLNE
                                        // direction is accepted. Only values matching neither
                                        // direction are reported.
                                        if (Direction.RaznostAbs((double)rETRC.ORIENT, Direction.Opposite((double)navlne.ORIENT)) != 0)
                                        {
                                            // Carries the shared vector records so the conflicting
                                            // segment can be located.
                                            S57Tree.Errors.Add(new S57DocumentError.NAVLNE.NavlneCoincidentRectrcOrient()
                                            {
                                                S57Object = navlne,
                                                RelatedObjects = new List<S57Object> { rETRC },
                                                VRIDRelatedObjects = crVrids
                                            });
                                        }
                                    }
                                }
                            }
                           
                        }
                    }
                }
            }
            return true;
        }
    }

}
