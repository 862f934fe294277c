using S57Lib.Errors;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Provide safty navigation if CSCL is zero 
    /// Display chart data as is, but generate warning message.
    /// </summary>
    public class CompilationScaleNull : DocumentAnalizer
    {
        public CompilationScaleNull(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // The check is skipped when the dataset has no DSPM record.
            if (S57Tree.DSPM is not null)
            {
                // A compilation scale of zero is only warned about. The data is still shown as it
                // is.
                if (S57Tree.DSPM.CSCL == 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.CompilationScaleNull()
                    {
                        DSPM = S57Tree.DSPM
                    });
                }
            }
            return true;
        }
    }
}
