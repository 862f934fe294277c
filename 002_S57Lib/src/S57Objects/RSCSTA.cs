/*
 * Models a rescue station that is allowed only with PRIM.P. All attributes are optional and
 * nullable, and the CATRSC list and STATUS are checked by their own validators. The class returns
 * its description text and a fixed SCAMIN scale value of 3. Unlike RDOSTA, it keeps the base
 * ScaminMayNotUsed behaviour.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class RSCSTA : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.P };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// A null value means no category is given. Because it is a list, it can hold several
        /// category codes at once.
        /// </summary>
        [CATRSCValidation]
        public List<int>? CATRSC { get; set; }
         
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
         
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
        public override string Description => "Rescue station";

        public override int? ScaminScale()
        {
            return 3;
        }

        // Attribute A: CATRSC, DATEND, DATSTA, NOBJNM, OBJNAM, PEREND, PERSTA, STATUS
        // Attribute B: INFORM, NINFOM, NTXTDS, SCAMAX, SCAMIN, TXTDSC
    }
}
