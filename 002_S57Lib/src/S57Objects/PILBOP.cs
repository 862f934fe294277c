/*
 * Models a pilot-boarding-place feature on point or area primitives, with a category, date and
 * period ranges, and display-scale bounds. CALSGN, COMCHA, PILDST and NPLDST are kept as strings.
 * Every value is optional here, since there are no Required attributes or class-level checks. The
 * SCAMIN scale is a fixed 3.
 */
using S57Lib.S57Attribute;
using S57Lib.Object;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 pilot boarding place
    /// </summary>
    public class PILBOP : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        [CATPILValidation]
        public int? CATPIL
        {
            get;
            set;
        }

        /// <summary>
        /// CALSGN and COMCHA are raw strings with no format validation attached.
        /// </summary>
        public string CALSGN
        {
            get;
            set;
        }

        public string COMCHA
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

        public string NPLDST
        {
            get;
            set;
        }

        /// <summary>
        /// Period bounds PERSTA and PEREND sit beside the date bounds DATSTA and DATEND, all as
        /// unchecked strings.
        /// </summary>
        public string PEREND
        {
            get;
            set;
        }

        public string PERSTA
        {
            get;
            set;
        }

        public string PILDST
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

        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.A };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Pilot boarding place";

        /// <summary>
        /// Fixed 3, the same as NAVLNE; no attribute or geometry is consulted.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }

        public PILBOP() { }
    }
}
