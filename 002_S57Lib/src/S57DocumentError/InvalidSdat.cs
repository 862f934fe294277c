using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error for an empty SDAT subfield in DSPM. The DSPM record supplies both
    /// identity and value for the XML message. Two reference texts are kept, one for each S-58
    /// edition, and the object list is suppressed.
    /// </summary>
    public class InvalidSdat : Error
    {
        public override string No => "1510";

        public override string Descripton => "If the SDAT subfield of the DSPM field is Null.";

        public override string Message => "SDAT is not populated.";

        /// <summary>
        /// SDAT is cast to int, so the numeric code is printed. DSPM must be set before this is
        /// read.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}. " +
            $"Value {(int)DSPM.SDAT} is invalid" +
            $" for subfield DSPM/SDAT.";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 1510\n" +
            "S-57, Ed. 3.1, Part 3 § 7.2.2.1 and 7.3\n" +
            "S-57 Appendix A, ch. 2\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.3";

        /// <summary>
        /// Parallel to XmlReference, with the later edition's split check numbers 1510a and 1510b.
        /// </summary>
        public override string XmlReferenceNew => "S-58, Ed. 7.0.0, checks 26a, 1510a and 1510b\n" +
            "S-57, Ed. 3.1, Part 3 § 7.2.2.1 and 7.3\n" +
            "S-57 Appendix A, ch. 2\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.3";

        public override string Solution => "Populate the SDAT subfield with the sounding datum of the cell.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        /// <summary>
        /// Empty, so no objects are listed with this dataset-level report.
        /// </summary>
        public override string ObjectsText => string.Empty;

        public DSPM DSPM { get; set; }

        public override Group Group => Group.Dataset_Entries;
    }
}
