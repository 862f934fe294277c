/*
 * Flags TSSLPT areas that lack ORIENT and are joined to fewer than three other traffic areas. For
 * each valid area TSSLPT, every other valid area TSSLPT, TSSCRS or TSSRON is checked for shared
 * edges through Coincident.CoincidentVrids. A shared edge counts only when it is not also part of
 * a valid line TSELNE. The number of neighbours found this way decides whether ORIENT is required,
 * and a RequiredField error is added when it is missing.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57DocumentAnalizer.TSSLPT_NS
{
    public class TsslptMissingOrient : DocumentAnalizer
    {
        public TsslptMissingOrient(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            List<S57Object> tsslpt_list = S57Tree.S57Objects.Where(s => s is S57Objects.TSSLPT).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).Where(g => g.FRID.Geometry?.IsValid ?? false).ToList();

            // With no TSSLPT there is nothing to check, so the other lists are never built.
            if (tsslpt_list.Count == 0)
            {
                return true;
            }

            // This list includes TSSLPT objects, so the TSSLPT being checked is also in it; the
            // reference comparison below skips it.
            List<S57Object> others_list = S57Tree.S57Objects.Where(s => s is S57Objects.TSSLPT || s is S57Objects.TSSCRS || s is S57Objects.TSSRON).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).Where(g => g.FRID.Geometry?.IsValid ?? false).ToList();

            var tselnesList = S57Tree.S57Objects.OfType<TSELNE>().Where(s => s.FRID.PRIM == Object.Feature.PRIM.L).Where(g => g.FRID.Geometry?.IsValid ?? false).ToList();

            foreach (var tsslpf in tsslpt_list)
            {
                List<S57Object> shares_vrids_with = new List<S57Object>();

                foreach (var anotherObject in others_list)
                {
                    if (anotherObject != tsslpf)
                    {
                        // Returns the edges that the two features have in common.
                        List<VRID> edges = Coincident.CoincidentVrids(tsslpf.FRID, anotherObject.FRID);

                        bool temp = false;

                        // A single shared edge that lies on no TSELNE is enough to count this
                        // neighbour, so the loop stops at the first such edge.
                        foreach (var edge in edges)
                        {
                            bool isTselne = false;

                            foreach (var tssnre in tselnesList)
                            {
                                if (Coincident.IsCoincident(edge.NAME, tssnre.FRID))
                                {
                                    isTselne = true;
                                    break;
                                }
                            }

                            //if edge is Tselne then doesnt actual shares this
                            if (!isTselne)
                            {
                                temp = true;
                                break;
                            }
                        }

                        if (temp)
                        {
                            shares_vrids_with.Add(anotherObject);
                        }
                    }
                }

                // True when fewer than three neighbours share a non-TSELNE edge. For example, 2
                // neighbours gives true, so a missing ORIENT is reported. With 3 neighbours the
                // value is false, and no error is raised whether or not ORIENT is present.
                bool sharesVridsWithThreeOrMore = shares_vrids_with.Count < 3;

                bool hasOrient = tsslpf.Attributes.Has(Attr.ORIENT);

                if (sharesVridsWithThreeOrMore && !hasOrient)
                {
                    // A generic required-field error is used, with its message and title
                    // overridden for this rule.
                    S57Tree.Errors.Add(new RequiredField("TSSLPT", "ORIENT")
                    {
                        SpecialXmlMessage = "Mandatory attribute ORIENT is missing from TSSLPT that is not a junction.",
                        S57Object = tsslpf,
                        SpecialTitle = nameof(TsslptMissingOrient)
                    });
                }
            }

            return true;
        }
    }
}
