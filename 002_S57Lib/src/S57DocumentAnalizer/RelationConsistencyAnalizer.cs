/*
 * Reports each object with FFPT relations whose references are missing from the LNAM index, with
 * one error per object. All unresolved LNAMs are gathered, but only the first is written to the
 * error, in comma-separated form.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class RelationConsistencyAnalizer : DocumentAnalizer
    {
        public RelationConsistencyAnalizer(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            var s57Objects = S57Tree.S57Objects.Where(obj => obj.FRID.FFPTS != null);
            foreach (var s57Object in s57Objects)
            {
                System.Collections.Generic.List<LNAM> nonrelatedLnams = new System.Collections.Generic.List<LNAM>();
                foreach (var ffpt in s57Object.FRID.FFPTS)
                {
                    if (!S57Tree.S57ObjectLNAMS.TryGetValue(ffpt.LNAM, out var relatedObj))
                    {
                        nonrelatedLnams.Add(ffpt.LNAM);
                    }
                }

                // Objects whose references all resolve add nothing. The list is rebuilt for each
                // object, so misses never carry over.
                if (nonrelatedLnams.Any())
                {
                    S57Tree.Errors.Add(new S57Lib.S57ObjectError.RelationConsistency() { FRID = s57Object.FRID, FieldType = "FFPT", RelatedReference = nonrelatedLnams[0].ToStringCommaSeparated() });
                }
            }
            return true;
        }
    }
}
