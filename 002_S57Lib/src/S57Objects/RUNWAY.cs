/*
 * Models a runway that may use PRIM.P, PRIM.L or PRIM.A. CATRUN, CONDTN, CONVIS, NATCON and STATUS
 * are optional, and each is checked by its own validator. The SCAMIN scale value depends on CONVIS
 * rather than on the primitive.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class RUNWAY : S57Object, IName, IPer, IInfo, IText, IScam
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.L, PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        [CATRUNValidation]
        public int? CATRUN { get; set; }
        
        [CONDTNValidation]
        public int? CONDTN { get; set; }
        
        [CONVISValidation]
        public int? CONVIS { get; set; }
        
        [NATCONValidation]
        public List<int>? NATCON { get; set; }
        
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        
        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }
        
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
         
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
         
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        public override string Description => "Runway";

        /// <summary>
        /// The pattern "CONVIS is 1" matches only a non-null value equal to 1. So CONVIS 1 gives 3,
        /// while CONVIS 2 or a null CONVIS both fall through to 1.
        /// </summary>
        public override int? ScaminScale()
        {
            if (CONVIS is 1)
            {
                return 3;
            }

            return 1;
        }
    }
}
