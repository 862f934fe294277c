/*
 * Describes a DSPM HDAT value other than 2 (WGS 84). It combines constant texts with an XmlMessage
 * derived from the DSPM property.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class DatasetHorizontalDatum : Error
    {
        public override string No => "523";
        public override string Descripton => "If the HDAT subfield of the DSPM field is Not equal to 2 (WGS 84).";
        public override string Message => "HDAT does not equal 2 (WGS 84).";
        /// <summary>
        /// Unlike the unit errors, the expected value in the text is 2. The actual HDAT is printed
        /// without a cast, after the record's RCNM as an integer and its RCID.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}." +
            $" Value {DSPM.HDAT} is invalid for subfield DSPM/HDAT." +
            $" Expected 2.";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 523\nS-57 ENC Product Specification, Ed. 2.0, § 4.1";
        public override string Solution => "Set the HDAT subfield to 2 (WGS 84).";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Metadata;
        public S57Lib.Object.DSPM DSPM { get; set; }
        public override Group Group => Group.Dataset_Entries;
    }
}
