/*
 * Reports the COMT text of the DSID and DSPM records when S57Object.LexLevel gives anything other
 * than 0 for it, one error per record, carrying the record's RCNM, RCID and the text itself.
 */
using S57Lib.Errors;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class ComtNotAscii : DocumentAnalizer
    {
        public ComtNotAscii(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            if ( S57Tree.DSID is not null )
            {
                if (S57Object.LexLevel(S57Tree.DSID.COMT) != 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.ComtNotAscii()
                    {
                        RCNM = S57Tree.DSID.RCNM,
                        RCID = S57Tree.DSID.RCID,
                        Value = S57Tree.DSID.COMT
                    });
                }
            }

            // DSPM is checked independently of DSID, so one file can yield two errors.
            if ( S57Tree.DSPM is not null ) 
            {
                if (S57Object.LexLevel(S57Tree.DSPM.COMT) != 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.ComtNotAscii()
                    {
                        RCNM = S57Tree.DSPM.RCNM,
                        RCID = S57Tree.DSPM.RCID,
                        Value = S57Tree.DSPM.COMT
                    });
                }
            }
            // Always returns true; a missing record is simply skipped.
            return true;
        }
    }
}
