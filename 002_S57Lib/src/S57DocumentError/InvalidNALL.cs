/*
 * Describes the error for a DSSI NALL value outside 0, 1 and 2. Like the AALL error it pairs DSID
 * for record identity with DSSI for the value, and both must be assigned before the XML message is
 * built.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    public class InvalidNALL : Error
    {
        public override string No => "520b";

        public override string Descripton => "If the NALL subfield of the DSSI is Not equal to 0 " +
            "AND is Not equal to 1 AND is Not equal to 2.";

        public override string Message => "Invalid value of NALL.";

        /// <summary>
        /// For example, a record with RCID 1 and NALL 3 gives "RCID: 1. Value 3 is invalid for
        /// subfield DSSI/NALL." followed by the expected list.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSID.RCNM}, RCID: {DSID.RCID}. " +
            $"Value {(int)DSSI.NALL} is invalid for subfield DSSI/NALL." +
            $" Expected one of 0, 1 or 2.";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 520b\n" +
            "S-57, Ed. 3.1, Part 3 § 7.2.2.1 and 7.3\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 3.5.5, 3.11, 6.3.2.2 and 6.4.2.2";

        public override string Solution => "Set value of NALL to 0, 1 or 2.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.DataModel;

        public DSSI DSSI { get; set; }

        public DSID DSID { get; set; }

        public override Group Group => Group.Dataset_Entries;
    }
}
