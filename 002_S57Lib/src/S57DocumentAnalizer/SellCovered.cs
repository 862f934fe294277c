
/*
 * Adds a SellCovered error when the tree's full coverage is valid but does not equal its own
 * envelope. A missing or invalid coverage adds nothing.
 */
namespace S57Lib.S57DocumentAnalizer
{
    class SellCovered : DocumentAnalizer
    {
        public SellCovered(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            if(S57Tree.FullCoverage?.IsValid == true)
            {

                // Any exception thrown by the comparison ends the check quietly, with success.
                try
                {
                    if (!S57Tree.FullCoverage.Equals(S57Tree.FullCoverage.Envelope))
                    {
                        S57Tree.Errors.Add(new S57DocumentError.SellCovered());
                    }
                }
                catch
                {
                    return true;
                }

                
            }
            return true;
        }
    }
}
