/*
 * Describes the error for a DSSI AALL value other than 0 or 1. Its XML message reads the record
 * identity from DSID and the bad value from DSSI, so the caller must set both before the message
 * is read.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    public class InvalidAALL : Error
    {
        public override string No => "520a";

        public override string Descripton => "If the AALL subfield of the DSSI is Not equal to 0 AND is Not equal to 1.";

        public override string Message => "Invalid value of AALL.";

        /// <summary>
        /// Reading this with DSID or DSSI unset throws NullReferenceException. RCNM and AALL are
        /// cast to int, so the numeric codes are shown, not the enum names.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSID.RCNM}, RCID: {DSID.RCID}. " +
            $"Value {(int)DSSI.AALL} is invalid " + $"for subfield DSSI/AALL. Expected one of 0 or 1.";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 520a\n" +
            "S-57, Ed. 3.1, Part 3 § 7.2.2.1 and 7.3\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 3.5.5, 3.11, 6.3.2.2 and 6.4.2.2";

        public override string Solution => "S-57 ENC Product Specification, Ed. 2.0, § 3.5.5, 3.11, 6.3.2.2 and 6.4.2.2";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.DataModel;

        public DSSI DSSI { get; set; }

        public DSID DSID { get; set; }

        public override Group Group => Group.Dataset_Entries;
    }
}
