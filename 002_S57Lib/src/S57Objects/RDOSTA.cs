/*
 * Models a radio station feature that is allowed only with PRIM.P. Besides the property-level
 * checks on CATROS and STATUS, a class-level attribute named after ORIENT and CATROS is attached
 * to the whole object rather than to one property. ORIENT is optional here, unlike in RCTLPT,
 * RDOCAL and RECTRC. SCAMIN use is decided by the base equipment helper, and the scale value is 1.
 */
using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;  
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.RDOSTA;

namespace S57Lib.S57Objects
{
    [RdostaOrientCatrosChecked]
    public class RDOSTA : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.P };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public string? CALSGN { get; set; }

        [CATROSValidation]
        public List<int>? CATROS { get; set; }
        
        public string? COMCHA { get; set; }
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
        
        public double? ESTRNG { get; set; }
         
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
         
        public double? ORIENT { get; set; }
         
        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }
        
        public int? SIGFRQ { get; set; }
         
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
         
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        public override string Description => "Radio station";

        /// <summary>
        /// Hands the decision to the base helper ScaminMayNotUsedForEquipment instead of using the
        /// base default. RETRFL and RTPBCN give the same answer.
        /// </summary>
        public override bool ScaminMayNotUsed()
        {
            return ScaminMayNotUsedForEquipment();
        }

        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
