/*
 * Error for check 1536, raised when a WRECKS has a known SOUACC equal to or worse than the CATZOC
 * of the M_QUAL it is covered by or overlaps. Category is Metadata, and Group is overridden.
 */
namespace S57Lib.S57DocumentError.WRECKS
{
    public class WrecksSouaccDegradesCatzoc : Errors.Error
    {
        public override string No => "1536";

        public override string Descripton => 
            "For each WRECKS feature object where SOUACC is Known AND is equivalent to or degrades the CATZOC value of " +
            "the M_QUAL meta object it is COVERED_BY OR OVERLAPS.";

        public override string Message =>
            "SOUACC of a WRECKS object is equivalent to or degrades the CATZOC value of the underlying M_QUAL object.";
        
        public override string XmlMessage => "Value of SOUACC is equal to or degrades the value of CATZOC.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1536\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";

        /// <summary>
        /// The fix targets M_QUAL only, whereas check 1537 in this namespace allows either the
        /// M_QUAL or the WRECKS to be amended.
        /// </summary>
        public override string Solution => "Amend the CATZOC value of M_QUAL object.";

        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Metadata;
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;
    }
}
