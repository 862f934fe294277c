/*
 * Error for check 1537, the companion of check 1536. It compares a WRECKS feature's known SOUACC
 * with the SOUACC, not the CATZOC, of the covering or overlapping M_QUAL, and reports when the
 * wreck's value is equal or worse.
 */
namespace S57Lib.S57DocumentError.WRECKS
{
    public class WrecksSouaccDegradesMqualSouacc : Errors.Error
    {
        public override string No => "1537";

        public override string Descripton => 
            "For each WRECKS feature object where SOUACC is Known AND is Equal to or degrades the SOUACC value of the " +
            "M_QUAL meta object it is COVERED_BY OR OVERLAPS.";

        public override string Message =>
            "SOUACC of a WRECKS object is equal to or degrades the SOUACC value of the underlying M_QUAL object.";

        public override string XmlMessage =>
            "Value of SOUACC is equal to or degrades the value of SOUACC of the overlapping M_QUAL.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1537\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";

        public override string Solution => "Amend the SOUACC value of M_QUAL object or WRECKS object as appropriate.";

        /// <summary>
        /// Shares Cat, Category and Group with WrecksSouaccDegradesCatzoc, so both are reported
        /// under the same classification.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Metadata;
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;
    }
}
