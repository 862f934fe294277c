/*
 * Report texts for check 1685b, the case where a TSSBND is shared by the limits of a TSEZNE and of
 * a TSSRON, TSSLPT or ISTZNE. TssbndNotCoincidentTssronTsslpt carries check 1685a for a different
 * condition on the same object class.
 */
namespace S57Lib.S57DocumentError.TSSBND
{
    public class TssbndCoincidentTsezne : Errors.Error
    {
        public override string No => "1685b";

        public override string Descripton => 
            "For each TSSBND feature object that is COINCIDENT with the limits of a TSEZNE feature object AND one of " +
            "the following feature objects: TSSRON, TSSLPT or ISTZNE.";

        public override string Message =>
            "TSSBND object separates a TSEZNE object AND one of the following objects: TSSRON, TSSLPT or ISTZNE.";

        public override string XmlMessage => "TSSBND is coincident with the outer limits of a TSEZNE and either a TSSRON, TSSLPT or ISTZNE.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1685b\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.1.2";

        public override string Solution =>
            "Remove TSSBND object or amend other TSS objects so that the TSSBND object is not the outer limit between them.";

        /// <summary>
        /// Both TSSBND checks in this namespace report the same Cat and Category.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
