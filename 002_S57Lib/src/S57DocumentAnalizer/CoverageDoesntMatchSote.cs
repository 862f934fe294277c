/*
 * Only when S57Tree.Skin is present and valid, reports one error if S57Tree.Coverage is missing,
 * invalid, or does not cover Skin according to Covers.
 */
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    internal class CoverageDoesntMatchSote : DocumentAnalizer
    {
        public CoverageDoesntMatchSote(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            if (S57Tree.Skin?.IsValid == true)
            {
                if ( S57Tree.Coverage?.IsValid != true || !S57Tree.Coverage.Covers(S57Tree.Skin))
                {
                    S57Tree.Errors.Add(new S57DocumentError.CoverageDoesntMatchSote());
                }
            }

            return true;
        }
    }
}
