/*
 * Describes floating depth-contour findings for two checks, 74 (within DEPARE) and 75 (within
 * DRGARE), in one class. Description, Message and Solution are built on every read from three
 * dictionaries keyed by check number. They are filtered by the ErrorNumbers list, which the
 * reporting code in this assembly fills. XmlMessage and XmlReference stay the same whichever
 * checks are listed.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DEPCNT
{
    public class FloatingDepcnt : Error
    {
        public override string No => "74 and 75";

        /// <summary>
        /// Selects each dictionary entry whose key appears in ErrorNumbers and joins the texts with
        /// a space. For example, ErrorNumbers {75} gives only the DRGARE sentence, {74, 75} gives
        /// both, and an empty list gives an empty string.
        /// </summary>
        public override string Descripton => string.Join(" ", descriptons.Where(d => ErrorNumbers.Contains(d.Key)).Select(d => d.Value).ToArray());

        public override string Message => string.Join(" ", messages.Where(d => ErrorNumbers.Contains(d.Key)).Select(d => d.Value).ToArray());

        public override string Solution => string.Join(" ", solutions.Where(d => ErrorNumbers.Contains(d.Key)).Select(d => d.Value).ToArray());

        public override string XmlMessage => "VALDCO of floating DEPCNT is not within the depth range of the covering bathymetry.";

        /// <summary>
        /// The keys must match the numbers placed in ErrorNumbers; a number without a key here adds
        /// no text to any of the three properties.
        /// </summary>
        private readonly Dictionary<int, string> descriptons = new() {
            {74,"For each DEPCNT feature object which does not share an edge with a Group 1 feature object AND is WITHIN a DEPARE feature object of geometric primitive area where DRVAL1 and DRVAL2 are Known AND VALDCO is Less than DRVAL1 OR Greater than DRVAL2."},
            {75,"For each DEPCNT feature object which does not share an edge with a Group 1 feature object AND is WITHIN a DRGARE feature object of geometric primitive area where DRVAL1 is Known AND VALDCO is Less than DRVAL1."}
        };

        private readonly Dictionary<int, string> messages = new() {
            {74,"Floating DEPCNT within a DEPARE with VALDCO less than DRVAL1 or greater than DRVAL2."},
            {75,"Floating DEPCNT within a DRGARE with VALDCO less than DRVAL1 of the DRGARE."}
        };

        private readonly Dictionary<int, string> solutions = new() {
            {74,"Amend floating contour VALDCO between DRVAL1 and DRVAL2 of the underlying DEPARE."},
            {75,"Amend floating contour VALDCO to be greater than the DRVAL1 of the underlying DRGARE or amend DRVAL1 of the DRGARE."}
        };

        /// <summary>
        /// Membership is tested with Contains, so adding the same check number twice does not
        /// repeat its text in the output.
        /// </summary>
        internal List<int> ErrorNumbers = new();

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 74 and 75";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Bathymetry;
    }
}
