using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Checks that the first two characters of the file name match the code of the producing agency
    /// named in DSID.
    /// </summary>
    public class FileNameAgencyMismatch : DocumentAnalizer
    {
        public FileNameAgencyMismatch(S57Tree s57Tree) : base(s57Tree) { }

        /// <summary>
        /// File name begins with the two-character Controlling Body/Producing Agency codes in accordance with IHO Publication S-62.
        /// </summary>
        /// <returns></returns>
        public override bool Analize()
        {
            if (S57Tree.DSID == null)
                return true;

            Agency.Producer? producer = Agency.Producers.FirstOrDefault(p => p.Num == S57Tree.DSID.AGEN);

            // Unknown agencies are left to InvalidProducingAgency so the same data set is not
            // reported twice.
            if (producer == null)
                return true;// handle in InvalidProducingAgency

            // With no file info this is null and never equals the agency code, so a mismatch is
            // reported.
            var shortFileName = S57Tree.fileInfo?.Name.Substring(0, 2).ToUpper();

            if (shortFileName == producer.Code)
                return true;// OK

            S57Tree.Errors.Add(new S57DocumentError.FileNameAgencyMismatch() { DSID = S57Tree.DSID, ValAGEN = producer.Code, ValShortFileName = shortFileName});

            return true;
        }
    }
}
