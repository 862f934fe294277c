/*
 * Validates the date and edition subfields of the dataset's DSID record, adding one error for each
 * failing subfield. Date checks are delegated to IBaseDate.IsValid. UADT is checked as a date only
 * when the dataset is not an update, while an update must leave it blank. Nothing is reported when
 * the tree has no DSID.
 */
using S57Lib.Errors;
using S57Lib.S57DocumentError.InvalidFieldFormat;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.InvalidFieldFormat
{
    /// <summary>
    /// Searches the S57 document for subfields that are in an incorrect format including:
    /// DSID/ISDT
    /// DSID/EDTN
    /// DSID/UADT
    /// </summary>
    public class InvalidSubfieldFormat : DocumentAnalizer
    {
        public InvalidSubfieldFormat(S57Tree s57Tree) : base(s57Tree) { }
        public override bool Analize()
        {
            if (this.S57Tree.DSID == null)
            {
                return true;
            }
            // ISDT is checked for base and update datasets alike.
            if (!IBaseDate.IsValid(this.S57Tree.DSID.ISDT))
            {
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidFieldFormat.InvalidSubfieldFormat
                {
                    SpecialXmlMessage = string.Format("RCNM: {0}, RCID: {1}. Format \"{2}\" is invalid for ", (uint)this.S57Tree.DSID.RCNM, this.S57Tree.DSID.RCID, this.S57Tree.DSID.ISDT) + "subfield DSID/ISDT. Expected format CCYYMMDD."
                });
            }
            // For an update, a UADT that is non-blank after trimming is reported together with its
            // value, instead of being checked as a date.
            if (!this.S57Tree.IsUpdate)
            {
                if (!IBaseDate.IsValid(this.S57Tree.DSID.UADT))
                {
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidFieldFormat.InvalidSubfieldFormat
                    {
                        SpecialXmlMessage = string.Format("RCNM: {0}, RCID: {1}. Format \"{2}\" is invalid for ", (uint)this.S57Tree.DSID.RCNM, this.S57Tree.DSID.RCID, this.S57Tree.DSID.UADT) + "subfield DSID/UADT. Expected format CCYYMMDD."
                    });
                }
            }
            else if (this.S57Tree.DSID != null && this.S57Tree.DSID.UADT.Trim() != string.Empty)
            {
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.UpdateDsidUadt { DSID = this.S57Tree.DSID, Value = this.S57Tree.DSID.UADT });

            }

            // EDTN must parse as an integer above zero: "3" passes, while "0", "-1", blank or
            // non-numeric text is reported.
            if(!int.TryParse(this.S57Tree.DSID.EDTN,out int edtnValue) || edtnValue <= 0)
            {
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidFieldFormat.InvalidSubfieldFormat
                {
                    SpecialXmlMessage = string.Format("RCNM: {0}, RCID: {1}. ", (uint)this.S57Tree.DSID.RCNM, this.S57Tree.DSID.RCID) + "Format \"" + this.S57Tree.DSID.EDTN + "\" is invalid for subfield DSID/EDTN. Expected a positive integer."
                });
            }
            
            
            return true;
        }
    }
}
