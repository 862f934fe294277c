/*
 * Adds a TooBigSizeFSPT error, naming the FRID, for each S57 object whose FSPT list holds more
 * than 212375 entries. Objects whose list is null are skipped.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    class TooBigSizeFSPTAnalizer : DocumentAnalizer
    {
        public TooBigSizeFSPTAnalizer(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            foreach (S57Object s57Object in S57Tree.S57Objects)
            {
                if (s57Object.FRID.FSPTS?.Count > 212375)
                    S57Tree.Errors.Add(new S57DocumentError.TooBigSizeFSPT { FRID = s57Object.FRID });
            }
            return true;
        }
    }
}
