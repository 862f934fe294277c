/*
 * Describes a DSPM HUNI value other than 1 (metres) with constant texts. XmlMessage is built from
 * the DSPM property on each read, so that property must be assigned before the message is
 * requested.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class DatasetHeightUnits : Error
    {
        public override string No => "1513";
        public override string Descripton => "If the value of the HUNI subfield of the DSPM field is Not equal to 1 (metres).";
        public override string Message => "HUNI subfield is not equal to 1 (metres).";
        /// <summary>
        /// The record's RCNM is printed as an integer, followed by its RCID, then the HUNI value
        /// interpolated as is, with 1 named as the expected value.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}." +
            $" Value {DSPM.HUNI} is invalid for subfield DSPM/HUNI." +
            $" Expected 1.";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 1513\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.4";
        public override string Solution => "Set value of HUNI to 1 (metres).";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Metadata;
        public S57Lib.Object.DSPM DSPM { get; set; }
        public override Group Group => Group.Dataset_Entries;
    }
}
