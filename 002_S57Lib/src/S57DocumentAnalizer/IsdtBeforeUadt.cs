using S57Lib.Object;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// 2.28 ISDT, ISO 8601: date cell captured/last revised 
    /// 2.29 UADT, ISO 8601: date cell last updated
    /// Reports base cells (extension .000) whose ISDT is before UADT.
    /// </summary>
    public class IsdtBeforeUadt : DocumentAnalizer
    {
        public IsdtBeforeUadt(S57Tree s57Tree)
            : base(s57Tree)
        {
        }

        /// <summary>
        /// Only base cells are compared, meaning datasets whose DSNM ends in ".000". Update files
        /// and a missing DSID are skipped, and both return true.
        /// </summary>
        public override bool Analize()
        {
            if (this.S57Tree.DSID == null)
                return true;

            var ext = Path.GetExtension(this.S57Tree.DSID.DSNM);
            if (ext != ".000")
                return true;

            // If either date is invalid the comparison is skipped, and no error is raised for it.
            if (IBaseDate.IsValid(this.S57Tree.DSID.ISDT) && IBaseDate.IsValid(this.S57Tree.DSID.UADT))
            {
                var cmp = IBaseDate.Compare(this.S57Tree.DSID.ISDT, this.S57Tree.DSID.UADT);
                if (cmp < 0) // ISDT before UADT
                {
                    this.S57Tree.Errors.Add(
                        new S57Lib.S57DocumentError.IsdtBeforeUadt() { DSID = this.S57Tree.DSID });
                }

            }

            return true;
        }

    }
}
