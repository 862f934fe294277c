/*
 * Report texts for check 1687, raised when a TSEZNE is not coincident with two or more TSSLPT,
 * with at least one TSSLPT and one ISTZNE, or with a TSSRON.
 */
namespace S57Lib.S57DocumentError.TSEZNE
{
    public class TsezneNotCoincident : Errors.Error
    {
        public override string No => "1687";

        public override string Descripton => 
            "For each TSEZNE feature object which is not COINCIDENT with two or more TSSLPT feature objects OR at " +
            "least one TSSLPT feature object and one ISTZNE feature object OR a TSSRON feature object.";

        public override string Message => "TSEZNE does not separate appropriate TSS objects.";

        public override string XmlMessage => "TSEZNE does not separate the appropriate TSS features.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1687\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.1.4";

        public override string Solution => "Amend TSEZNE to separate appropriate objects.";

        /// <summary>
        /// Cat and Category are constants, so every instance reports the same classification.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
