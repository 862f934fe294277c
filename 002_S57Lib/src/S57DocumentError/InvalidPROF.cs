/*
 * Describes the error for a DSID PROF value that is neither 1 nor 2. The caller supplies the DSID
 * record, whose RCNM, RCID and PROF are formatted into the XML message; all other texts are
 * constant.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    public class InvalidPROF : Error
    {
        public override string No => "539";

        public override string Descripton => "If DSID-PROF is Not equal to 1 (EN) AND is Not Equal to 2 (ER).";

        public override string Message => "Invalid value of DSID-PROF. ";

        /// <summary>
        /// RCNM and PROF are printed as integers, and DSID must be non-null or this throws.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSID.RCNM}, RCID: {DSID.RCID}. " +
            $"Value {(int)DSID.PROF} is invalid " + $"for subfield DSID/PROF. Expected 1.";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 539\n" +
            "S-57, Ed. 3.1, Part 3 § 7.3.1.1\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 6.3 and 6.4";

        public override string Solution => "Set DSID-PROF to either 1 (EN) or 2 (ER).";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        public override Group Group => Group.Dataset_Entries;

        public DSID DSID { get; set; }
    }
}
