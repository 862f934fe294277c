/*
 * Models a road that may use PRIM.P, PRIM.L or PRIM.A. CATROD, CONDTN, NATCON and STATUS are
 * optional, and each is run through its own validator. The SCAMIN scale value is fixed at 1.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class ROADWY : S57Object, IName, IInfo, IText, IScam
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.L, PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        [CATRODValidation]
        public int? CATROD { get; set; }
        
        [CONDTNValidation]
        public int? CONDTN { get; set; }
        
        /// <summary>
        /// NATCON is a list while CATROD and CONDTN are single values. A road can therefore carry
        /// several construction codes but only one category and one condition.
        /// </summary>
        [NATCONValidation]
        public List<int>? NATCON { get; set; }
        
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
         
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
         
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        public override string Description => "Road";

        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
