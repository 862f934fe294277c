/*
 * Report texts for check 1686, raised when a TSELNE does not coincide with two TSSLPT or with one
 * TSSLPT and one ISTZNE. All members are constant overrides of Errors.Error, so reading them has
 * no side effects.
 */
namespace S57Lib.S57DocumentError.TSELNE
{
    public class TselneNotCoincidentTsslptIstzne : Errors.Error
    {
        public override string No => "1686";

        public override string Descripton => "For each TSELNE feature object that is not COINCIDENT with two " +
            "TSSLPT feature objects OR one TSSLPT feature object and one ISTZNE feature object.";

        public override string Message => "TSELNE object does not separate TSSLPT objects or TSSPLT and ISTZNE objects.";

        public override string XmlMessage => "TSELNE is not coincident with the outer limits of two TSSLPT or one TSSLPT and one ISTZNE.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1686\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.1.3";

        public override string Solution => "Amend TSELNE object to ensure it separates appropriate objects.";

        /// <summary>
        /// Group is not overridden, so it keeps the base class value.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
