/*
 * Reports collection objects whose FFPT relations point to an LNAM that no object in the tree has.
 * Only the first missing reference of each object is recorded, so an object yields at most one
 * error.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError;

namespace S57Lib.S57DocumentAnalizer
{
    public class RelatedObjDoesntExist : DocumentAnalizer
    {
        public RelatedObjDoesntExist(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // IsCollection decides which objects are checked, and all others are skipped even if
            // they have FFPT fields.
            var s57Objects = S57Tree.S57Objects.Where(s => s.IsCollection());

            foreach (var s57Object in s57Objects)
            {
                if (s57Object.FRID.FFPTS != null)
                {
                    foreach (var ffpt in s57Object.FRID.FFPTS)
                    {
                        if (!S57Tree.S57ObjectLNAMS.ContainsKey(ffpt.LNAM))
                        {
                            S57Tree.Errors.Add(new S57Lib.S57DocumentError.RelatedObjDoesntExist.RelatedObjDoesntExistFFPT() { FRID = s57Object.FRID, LNAM = ffpt.LNAM });
                            break;
                        }
                    }
                }
            }
            return true;

        }
    }
}
