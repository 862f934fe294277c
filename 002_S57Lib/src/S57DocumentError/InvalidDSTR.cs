/*
 * Describes the error for a DSSI DSTR value other than 2. The XML message takes the record
 * identity from DSID and the value from DSSI, so both must be set before it is read.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    public class InvalidDSTR : Error
    {
        public override string No => "575";

        public override string Descripton => "If the DSTR subfield of the DSSI field is Not equal to 2 (chain node).";

        public override string Message => "DSTR does not equal 2.";

        /// <summary>
        /// RCNM and DSTR are cast to int for display, and a null DSID or DSSI throws
        /// NullReferenceException here.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSID.RCNM}, RCID: {DSID.RCID}. " +
            $"Value {(int)DSSI.DSTR} is invalid for subfield DSSI/DSTR. Expected 2.";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 575\n" +
            "S-57, Ed. 3.1, Part 3 § 7.3.1.1\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 6.3.2.2 and 6.4.2.2";

        public override string Solution => "Set the DSTR subfield to 2 (chain node).";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Attribute;

        public override Group Group => Group.Dataset_Entries;

        public DSSI DSSI { get; set; }

        public DSID DSID { get; set; }
    }
}
