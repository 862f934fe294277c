using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error for an empty VDAT subfield in DSPM, mirroring the SDAT error. DSPM gives
    /// identity and value, two edition-specific reference texts are provided, and the object list
    /// is suppressed.
    /// </summary>
    public class InvalidVdat : Error
    {
        public override string No => "1504a";

        public override string Descripton => "If the value of the VDAT subfield of the DSPM field is Null.";

        public override string Message => "VDAT is not populated.";

        /// <summary>
        /// Unlike the SDAT message, VDAT is interpolated without an int cast, so its own string
        /// form is shown. A null DSPM throws here.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}. " +
            $"Value {DSPM.VDAT} is invalid" +
            $" for subfield DSPM/VDAT.";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 1504\n" +
                                              "S-57, Ed. 3.1, Part 3 § 7.2.2.1 and 7.3\n" +
                                              "S-57 Appendix A, ch. 2\n" +
                                              "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.2";

        /// <summary>
        /// Matches XmlReference apart from citing the later edition and its split checks 1504a and
        /// 1504b.
        /// </summary>
        public override string XmlReferenceNew => "S-58, Ed. 7.0.0, checks 26a, 1504a and 1504b\n" +
                                                 "S-57, Ed. 3.1, Part 3 § 7.2.2.1 and 7.3\n" +
                                                 "S-57 Appendix A, ch. 2\n" +
                                                 "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.2";

        public override string Solution => "Populate the VDAT subfield with the vertical datum of the cell.";


        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        /// <summary>
        /// Empty, so no object list accompanies this report.
        /// </summary>
        public override string ObjectsText => string.Empty;

        public DSPM DSPM { get; set; }

        public override Group Group => Group.Dataset_Entries;
    }
}
