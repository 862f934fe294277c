/*
 * Describes a DSPM COUN value other than 1 (latitude/longitude). XmlMessage reads the record from
 * the DSPM property, which must be assigned before the message is requested.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    public class DatasetCoordinateUnits : Error
    {
        public override string No => "526";
        public override string Descripton => "If the COUN subfield of the DSPM field is Not equal to 1 (latitude/longitude).";
        public override string Message => "COUN does not equal 1 (latitude/longitude).";
        /// <summary>
        /// COUN is cast to int so its numeric code is printed. For example, code 2 gives "Value 2
        /// is invalid for subfield DSPM/COUN. Expected 1.", preceded by the record's RCNM integer
        /// and RCID.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}." +
            $" Value {(int)DSPM.COUN} is invalid for subfield DSPM/COUN." +
            $" Expected 1.";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 526\nS-57 ENC Product Specification, Ed. 2.0, § 4.4";
        public override string Solution => "Set the COUN subfield to 1 (latitude/longitude).";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Metadata;
        public S57Lib.Object.DSPM DSPM { get; set; }
        public override Group Group => Group.Dataset_Entries;
    }
}
