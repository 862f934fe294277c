/*
 * Fills twelve string properties from an enumerator of field values, read through ArrayReader in a
 * fixed order, and offers typed views of six of them. The constructor stops at the first read that
 * fails, so that property and every later one stay null. The typed properties parse their strings
 * again on each access and give null rather than throwing when the text is null or cannot be
 * parsed.
 */
using System.Collections;
using System.Globalization;

namespace S57Lib.Object
{
    public class CATD
    {
        /// <summary>
        /// Each read takes the next values from the shared enumerator, so the order below must
        /// match the data. RCNM, RCID and IMPL use the overload given a length (2, 10 and 3); the
        /// others use the overload without one.
        /// </summary>
        public CATD(IEnumerator i)
        {
            string strRCNM;
            if (ArrayReader.ReadString(i, 2, out strRCNM))
                this.strRCNM = strRCNM;
            else
                return;

            string strRCID;
            if (ArrayReader.ReadString(i, 10, out strRCID))
                this.strRCID = strRCID;
            else
                return;

            string strFILE;
            if (ArrayReader.ReadString(i, out strFILE))
                FILE = strFILE;
            else
                return;

            string strLFIL;
            if(ArrayReader.ReadString(i, out strLFIL))
                LFIL = strLFIL;
            else
                return;

            string strVOLM;
            if (ArrayReader.ReadString(i, out strVOLM))
                VOLM = strVOLM;
            else
                return;

            string strIMPL;
            if (ArrayReader.ReadString(i, 3, out strIMPL))
                IMPL = strIMPL;
            else
                return;

            string strSLAT;
            if (ArrayReader.ReadString(i, out strSLAT))
                this.strSLAT = strSLAT;
            else
                return;

            string strWLON;
            if (ArrayReader.ReadString(i, out strWLON))
                this.strWLON = strWLON;
            else
                return;

            string strNLAT;
            if (ArrayReader.ReadString(i, out strNLAT))
                this.strNLAT = strNLAT;
            else
                return;

            string strELON;
            if (ArrayReader.ReadString(i, out strELON))
                this.strELON = strELON;
            else
                return;

            string strCRCS;
            if (ArrayReader.ReadString(i, out strCRCS))
                CRCS = strCRCS;
            else
                return;

            string strCOMT;
            if (ArrayReader.ReadString(i, out strCOMT))
                COMT = strCOMT;
            else
                return;

        }
        public string strRCNM { get; set; }
        public string strRCID { get; set; }
        public string FILE { get; set; }
        public string LFIL { get; set; }
        public string VOLM { get; set; }
        public string IMPL { get; set; }
        public string strSLAT { get; set; }
        public string strWLON { get; set; }
        public string strNLAT { get; set; }
        public string strELON { get; set; }
        public string CRCS { get; set; }
        public string COMT { get; set; }

        /// <summary>
        /// Enum.TryParse accepts a member name or a numeric string. Any other text, including a
        /// null strRCNM, gives null.
        /// </summary>
        public RCNM? RCNM => Enum.TryParse(strRCNM, out RCNM val) ? val as RCNM? : null;
        /// <summary>
        /// "42" gives 42, while "-1", an empty string or null give null.
        /// </summary>
        public uint? RCID => uint.TryParse(strRCID, out uint val) ? val as uint? : null;
        /// <summary>
        /// The en-US culture makes '.' the decimal separator on any machine: "54.25" gives 54.25,
        /// but "54,25" gives 5425 because ',' is taken as a group separator. NumberStyles.Any also
        /// allows whitespace, signs, exponents and currency symbols.
        /// </summary>
        public double? SLAT => double.TryParse(strSLAT, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out double val) ? val as double? : null;
        /// <summary>
        /// WLON, NLAT and ELON follow the same parsing rules as SLAT.
        /// </summary>
        public double? WLON => double.TryParse(strWLON, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out double val) ? val as double? : null;
        public double? NLAT => double.TryParse(strNLAT, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out double val) ? val as double? : null;
        public double? ELON => double.TryParse(strELON, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out double val) ? val as double? : null;
    }
}
