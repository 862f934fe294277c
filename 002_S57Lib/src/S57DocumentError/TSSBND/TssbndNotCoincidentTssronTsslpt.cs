/*
 * Report texts for check 1685a, raised when a TSSBND does not lie on the outer limit of a TSSRON
 * or TSSLPT. No carries a letter suffix, so it has to be handled as text and cannot be parsed as
 * an integer.
 */
namespace S57Lib.S57DocumentError.TSSBND
{
    public class TssbndNotCoincidentTssronTsslpt : Errors.Error
    {
        public override string No => "1685a";

        public override string Descripton => 
            "For each TSSBND feature object that is not COINCIDENT with the outer limit of a TSSRON or TSSLPT feature object.";

        public override string Message => "TSSBND object not on the outer limit of an appropriate TSS object.";

        public override string XmlMessage => "TSSBND is not coincident with the outer limit of either a TSSRON or TSSLPT.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1685a\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.1.2";

        public override string Solution => "Amend TSSBND object or other TSS objects so that the TSSBND object forms the outer limit.";

        /// <summary>
        /// Same Cat and Category as the 1685b error in this namespace.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
