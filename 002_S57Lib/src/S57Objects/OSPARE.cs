/*
 * Models an offshore production area feature, limited to area primitives, with category,
 * conspicuity, height, product and restriction codes, and display-scale bounds. It declares no
 * class-level checks and no Required property, so every attribute is optional as far as this class
 * goes. Its SCAMIN scale is a fixed 4.
 */
using S57Lib.S57Attribute;
using S57Lib.Object;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 offshore production area
    /// </summary>
    public class OSPARE : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        [CATPRAValidation]
        public int? CATPRA
        {
            get;
            set;
        }

        [CONDTNValidation]
        public int? CONDTN
        {
            get;
            set;
        }

        [CONRADValidation]
        public int? CONRAD
        {
            get;
            set;
        }

        [CONVISValidation]
        public int? CONVIS
        {
            get;
            set;
        }

        public string DATEND
        {
            get;
            set;
        }

        public string DATSTA
        {
            get;
            set;
        }

        public double? HEIGHT
        {
            get;
            set;
        }

        public string NOBJNM
        {
            get;
            set;
        }

        public string OBJNAM
        {
            get;
            set;
        }

        /// <summary>
        /// PRODCT and RESTRN are lists, so several codes can be stored; each starts null rather
        /// than empty.
        /// </summary>
        [PRODCTValidation]
        public List<int> PRODCT
        {
            get;
            set;
        }

        [RESTRNValidation]
        public List<int> RESTRN
        {
            get;
            set;
        }

        [STATUSValidation]
        public List<int> STATUS
        {
            get;
            set;
        }

        /// <summary>
        /// VERACC and VERLEN are plain doubles with no validation attribute of their own, so any
        /// value, negative included, passes here.
        /// </summary>
        public double? VERACC
        {
            get;
            set;
        }

        public double? VERLEN
        {
            get;
            set;
        }


        public string INFORM
        {
            get;
            set;
        }

        public string NINFOM
        {
            get;
            set;
        }

        public string NTXTDS
        {
            get;
            set;
        }

        public string TXTDSC
        {
            get;
            set;
        }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Only PRIM.A; the static list is shared by all instances.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.A };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Offshore production area";

        /// <summary>
        /// Returns 4 for every instance.
        /// </summary>
        public override int? ScaminScale()
        {
            return 4;
        }

        public OSPARE() { }
    }
}
