/*
 * Holds the texts for the three EXPSOU = 3 sounding checks 1770a, 1770b and 1770c in one class,
 * keyed by check number. Each text property reads the virtual No when it is called and looks that
 * value up in one of four dictionaries, so a subclass only has to override No to get its own
 * wording. Descripton and Message put a shared opening in front of the looked-up tail.
 * XmlReference builds the number into its string directly.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SOUNDG
{
    public class SoundgExpsou3Depare : Error
    {
        /// <summary>
        /// The base value selects the DEPARE entries; any override of No has to be one of the three
        /// dictionary keys, or every lookup throws KeyNotFoundException.
        /// </summary>
        public override string No => "1770a";
        /// <summary>
        /// Example: with No = 1770b the result is the shared EXPSOU = 3 opening followed by the
        /// 1770b sentence about the DRGARE DRVAL2.
        /// </summary>
        public override string Descripton => "For each SOUNDG feature object where EXPSOU is Equal to 3 (deeper than the range of depth of the surrounding depth area) " + descriptons[No];
        public override string Message => "SOUNDG object with EXPSOU = 3 (deeper than the range of depth of the surrounding depth area) and a depth value " + messages[No];
        public override string XmlMessage => "Sounding value is " + xmlMessages[No];
        /// <summary>
        /// Because it is built from No, subclasses report their own check number without overriding
        /// this property.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check " + No + "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.3";
        /// <summary>
        /// There is no shared prefix here; 1770a and 1770b map to the same text, and 1770c asks for
        /// EXPSOU = 2 instead.
        /// </summary>
        public override string Solution => solutions[No];
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Bathymetry;
        /// <summary>
        /// Field initializers run before any constructor body, so the dictionaries are filled
        /// before a property is read; each instance gets its own copies.
        /// </summary>
        private Dictionary<string, string> descriptons = new Dictionary<string, string>()
        {
            { "1770a", "AND the depth value is Less than or equal to DRVAL2 of the DEPARE feature object it is WITHIN AND DRVAL2 is Known." },
            { "1770b", "AND the depth value is Less than or equal to the DRVAL2 of the DRGARE feature object it is WITHIN AND DRVAL1 and DRVAL2 are Known." },
            { "1770c", "where the depth value is Less than or equal to the DRVAL1 of the DRGARE feature object it is COVERED_BY AND DRVAL2 is not Present." }
        };
        /// <summary>
        /// Endings that are appended to the shared Message opening, one for each check number.
        /// </summary>
        private Dictionary<string, string> messages = new Dictionary<string, string>()
        {
            { "1770a", "less than or equal to the DRVAL2 of the underlying DEPARE object." },
            { "1770b", "less than the DRVAL2 of the underlying DRGARE object." },
            { "1770c", "less than the DRVAL1 of the underlying DRGARE object when only DRVAL1 is populated." }
        };
        /// <summary>
        /// Endings that are appended to the words "Sounding value is", one for each check number.
        /// </summary>
        private Dictionary<string, string> xmlMessages = new Dictionary<string, string>()
        {
            { "1770a", "less than or equal to the DRVAL2 of the covering DEPARE and EXPSOU = 3 (deeper than the range of the surrounding depth area)." },
            { "1770b", "less than the DRVAL2 of the covering DRGARE and EXPSOU = 3 (deeper than the range of the surrounding depth area)." },
            { "1770c", "less than the DRVAL1 of the covering DRGARE and EXPSOU = 3 (deeper than the range of the surrounding depth area)." }
        };
        /// <summary>
        /// Complete solution texts with no prefix, looked up by No.
        /// </summary>
        private Dictionary<string, string> solutions = new Dictionary<string, string>()
        {
            { "1770a", "Remove EXPSOU or amend to EXPSOU = 1 (within the range of depth of the surrounding depth area) for SOUNDG object." },
            { "1770b", "Remove EXPSOU or amend to EXPSOU = 1 (within the range of depth of the surrounding depth area) for SOUNDG object." },
            { "1770c", "Amend EXPSOU = 2 (shoaler than the range of depth of the surrounding depth area) for SOUNDG object." }
        };
    }
}
