/*
 * Checks the DSPM VDAT value, cast to int, with VERDATValidationAttribute and reports an
 * InvalidVdat carrying the DSPM record when it fails. A tree without DSPM is not checked, and
 * Analize always returns true.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidVdat : DocumentAnalizer
    {
        public InvalidVdat(S57Tree s57Tree)
            : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            if (this.S57Tree.DSPM != null)
            {
                var validate = new VERDATValidationAttribute();

                var vdatValue = (int)this.S57Tree.DSPM.VDAT;
                if (!validate.IsValid(vdatValue))
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidVdat() { DSPM = this.S57Tree.DSPM });
            }
            return true;
        }

    }
}
