using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error raised when the first two characters of the dataset file name differ
    /// from the DSID AGEN value. The caller fills ValAGEN and ValShortFileName, which are joined
    /// into XmlMessage; the other texts are fixed.
    /// </summary>
    public class FileNameAgencyMismatch : Error
    {
        public override string No => "1518b";

        public override string Descripton => "If the first 2 characters of the data set file name do not " +
            "correspond to the value of the AGEN subfield of the DSID field.";

        public override string Message => "Data set file name does not begin with the agency code " +
            "corresponding to that set in the AGEN subfield of the DSID field.";

        /// <summary>
        /// Built by string concatenation, so an unset (null) ValAGEN or ValShortFileName appears as
        /// empty text rather than throwing.
        /// </summary>
        public override string XmlMessage => "Producing agency DSID/AGEN " + ValAGEN + " does not " +
                                             "match the agency " + ValShortFileName + " of the file name.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1518b\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.1";


        public override string Solution => "Amend the first 2 characters of the data set file name.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Metadata;

        public string ValAGEN { get; set; }

        public string ValShortFileName { get; set; }

        /// <summary>
        /// Kept with the error for the caller; none of this class's texts read it.
        /// </summary>
        public DSID DSID { get; set; }

        public override Group Group => Group.Dataset_Entries;
    }
}
