/*
 * Models a canal bank with dates, names and text attributes, but no Description or ScaminScale
 * override.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class CANBNK : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        [CONDTNValidation]
        public int? CONDTN { get; set; }

        public string DATEND { get; set; }

        public string DATSTA { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Returns an empty static list, so none of the primitives P, L or A is listed for this
        /// class.
        /// </summary>
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        static List<PRIM> pRIMs = new List<PRIM> {};
    }
}
