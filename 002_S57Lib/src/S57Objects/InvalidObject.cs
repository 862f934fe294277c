/*
 * Stands for a feature record whose object code has no class of its own. It allows no geometric
 * primitives and reports its code as text. That text comes from a fixed table of codes, or else is
 * the plain number from the record's FRID.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Special pseudo-object
    /// </summary>
    public class InvalidObject : S57Object
    {
        /// <summary>
        /// A new empty list is built on each access, so no primitive type counts as valid.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => new();

        /// <summary>
        /// Maps OBJL codes to the text that FeatureCode returns; codes not listed here fall back to
        /// their decimal form.
        /// </summary>
        private static Dictionary<ushort, string> specialTypes = new()
        {
            {20484, "atsctl"},
            {20485, "airres + catasr"},
            {20486, "imgare"},
            {20487, "bchext"},
            {20488, "bchprf"},
            {20489, "bchare"},
            {20490, "bedare"},
            {20491, "botmft + catbot"},
            {20492, "centre"},
            {20493, "contct"},
            {20494, "histob"},
            {20495, "ctlasp + catcas"},
            {20496, "divloc"},
            {20497, "watloc"},
            {20498, "drpzne"},
            {20499, "envare"},
            {20500, "fshare"},
            {20501, "iscour"},
            {20502, "lngare"},
            {20503, "lndplc"},
            {20504, "lndpnt"},
            {20505, "lndste"},
            {20506, "lndstp"},
            {20507, "lndzne"},
            {20508, "marman + catmma"},
            {20509, "msiare"},
            {20510, "mcmare"},
            {20511, "mexasp + catmea"},
            {20512, "mindev"},
            {20513, "patare + catpat"},
            {20514, "qroute"},
            {20515, "rdoare"},
            {20516, "regasp"},
            {20517, "sedlay"},
            {20518, "seiare"},
            {20519, "senanm"},
            {20520, "shlloc"},
            {20521, "seddep"},
            {20522, "trfare"},
            {20523, "twlscr"},
            {20524, "turnpt"},
            {20525, "viewpt"},
            {20526, "btdare"},
            {20527, "bprare"},
            {20528, "lsrare"},
            {20529, "pfdare"},
            {20530, "resloc"},
            {20531, "rkdare"},
            {20532, "navaid + CATROS"},
            {20533, "intwtr"},
            {20534, "seaice"},
            {20535, "iceadv"},
            {20536, "brgare"},
            {20537, "lndice"},
            {20538, "icelin"},
            {20539, "icerte"},
            {20540, "icepol"},
            {20541, "icelea"},
            {20542, "icebrg"},
            {20543, "icemov"},
            {20544, "tfcrte"},
            {20717, "u_defd"},
            {20718, "smalbo"},
            {21484, "m_conf + catcnf"},
            {21485, "m_clas"},
            {21486, "m_vers"},
            {21487, "m_line"}
        };

        /// <summary>
        /// Returns an empty string when FRID is null and the table text for a listed code such as
        /// 20492. Otherwise it returns the number itself, so OBJL 1234 gives "1234".
        /// </summary>
        public string FeatureCode()
        {
            if (FRID == null)
                return "";
            if (specialTypes.Keys.Contains(FRID.OBJL))
                return specialTypes[FRID.OBJL];
            else
                return FRID.OBJL.ToString();
        }
    }
}
