/*
 * Describes a DSPM PUNI value other than 1 (metres). XmlMessage is composed from the assigned DSPM
 * record, and the other members return constants.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    public class DatasetPosAccUnits : Error
    {
        public override string No => "525";
        public override string Descripton => "If the PUNI subfield of the DSPM field is Not equal to 1 (metres).";
        public override string Message => "PUNI does not equal 1 (metres).";
        /// <summary>
        /// Reads RCNM, RCID and PUNI from DSPM on each access; RCNM is printed as an integer and
        /// PUNI without a cast.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}." +
            $" Value {DSPM.PUNI} is invalid for subfield DSPM/PUNI." +
            $" Expected 1.";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 525\nS-57 ENC Product Specification, Ed. 2.0, § 4.4";
        public override string Solution => "Set the PUNI subfield to 1 (metres).";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Metadata;
        /// <summary>
        /// Suppresses the base objects text with an empty string.
        /// </summary>
        public override string ObjectsText => string.Empty;
        public S57Lib.Object.DSPM DSPM { get; set; }
        public override Group Group => Group.Dataset_Entries;
    }
}
