/*
 * Reports SoteDoesntMatchCoverage when the tree's coverage is valid but the skin is null, invalid,
 * or does not cover it. Without a valid coverage, nothing is checked.
 */
namespace S57Lib.S57DocumentAnalizer
{
    class SoteDoesntMatchCoverage : DocumentAnalizer
    {
        public SoteDoesntMatchCoverage(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            if (S57Tree.Coverage?.IsValid == true)
            {
                if(S57Tree.Skin?.IsValid != true || S57Tree.Skin.Covers(S57Tree.Coverage) == false)
                {
                    S57Tree.Errors.Add(new S57DocumentError.SoteDoesntMatchCoverage());
                }
            }
            return true;
        }
    }
}
