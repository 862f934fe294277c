/*
 * When a DSPM is present, its SDAT is cast to int and checked with VERDATValidationAttribute; a
 * value it rejects adds an InvalidSdat error carrying the DSPM. A missing DSPM adds nothing.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidSdat : DocumentAnalizer
    {
        public InvalidSdat(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            if (S57Tree.DSPM != null)
            {
                VERDATValidationAttribute attr = new();
                if (!attr.IsValid((int)S57Tree.DSPM.SDAT))
                {
                    S57Tree.Errors.Add(new S57DocumentError.InvalidSdat() { DSPM = S57Tree.DSPM });
                }
            }

            return true;
        }
    }
}
