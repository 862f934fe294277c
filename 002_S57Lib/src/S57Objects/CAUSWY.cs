/*
 * Models a causeway as a line or an area, with a water level attribute through IWatlev. It has no
 * class-level checks, and its scale value is fixed.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class CAUSWY : S57Object, IName, IInfo, IText, IScam, IWatlev
    {
        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [NATCONValidation]
        public List<int> NATCON { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        [WATLEVValidation]
        public int? WATLEV { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Causeway";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.L, PRIM.A };
        /// <summary>
        /// Always returns 2, whatever the attributes or geometry.
        /// </summary>
        public override int? ScaminScale()
        {
            return 2;
        }

    }
}
