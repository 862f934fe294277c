/*
 * Report for an illogical NATSUR/NATQUA pair on an SBDARE. The caller stores the two integer codes
 * in NATSUR and NATQUE, and XmlMessage looks each one up in its private table to add a readable
 * name.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SBDARE
{
    public class NatsurNatqua : Error
    {
        public override string No => "1780";
        public override string Descripton =>
            "For each SBDARE feature object where NATSUR and NATQUA are Known AND the combination of values are not as listed in the table below.";

        public override string Message => "Illogical combination of NATSUR and NATQUA.";

        /// <summary>
        /// For example, NATSUR = 4 and NATQUE = 1 give "Values of NATSUR, 4 (sand), and NATQUA, 1
        /// (fine), are not consistent." For NATSUR = 10 the name is empty, so the parentheses are
        /// dropped and the text reads "NATSUR, 10, and". A code missing from either table makes the
        /// indexer throw KeyNotFoundException.
        /// </summary>
        public override string XmlMessage => $"Values of NATSUR, " +
                                             $"{NATSUR}{ (NATSURMap[NATSUR] != "" ? " (" + NATSURMap[NATSUR] + ")" : "")}, " +
                                             $"and NATQUA, {NATQUE} ({NATQUEMap[NATQUE]}), are not consistent.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1780";

        public override string Solution =>
            "Amend NATSUR or NATQUA for SBDARE object in accordance with the logical values defined in the table.";
        
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
        public int NATSUR { get; set; }
        public int NATQUE { get; set; }
        /// <summary>
        /// Expression-bodied, so a new dictionary is built on every access. Codes 10, 12, 13, 15
        /// and 16 map to empty strings, which XmlMessage treats as having no name.
        /// </summary>
        Dictionary<int, string> NATSURMap=>
            new Dictionary<int, string>()
        {
            {1, "mud"},
            {2, "clay"},
            {3, "silt"},
            {4, "sand"},
            {5, "stone"},
            {6, "gravel"},
            {7, "pebbles"},
            {8, "cobbles"},
            {9, "rock"},
            {10, ""},
            {11, "lava"},
            {12, ""},
            {13, ""},
            {14, "coral"},
            {15, ""},
            {16, ""},
            {17, "shells"},
            {18, "boulder"},
        };
        /// <summary>
        /// Has no empty entries, and XmlMessage always wraps this name in parentheses; only codes 1
        /// to 10 are accepted.
        /// </summary>
        Dictionary<int, string> NATQUEMap=>
        new Dictionary<int, string>()
        {
            {1, "fine"},
            {2, "medium"},
            {3, "coarse"},
            {4, "broken"},
            {5, "sticky"},
            {6, "soft"},
            {7, "stiff"},
            {8, "volcanic"},
            {9, "calcareous"},
            {10, "hard"},
        };
    }
}
