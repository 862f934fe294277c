/*
 * Models a radar transponder beacon that is allowed only with PRIM.P. CATRTB is Required and
 * validated. A class-level SECTR1SECTR2Validation attribute is attached to the whole object
 * instead of to SECTR1 or SECTR2 alone. The signal and range values (RADWAL, SIGGRP, SIGSEQ,
 * VALMXR) are kept as given, with no checks in this class. SCAMIN use follows the base equipment
 * helper, and the scale value is 3.
 */
using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.SECTR;

namespace S57Lib.S57Objects
{
    [SECTR1SECTR2Validation]
    public class RTPBCN : S57Object, IDate, IBaseDate, IName, IPer, ISectr, IInfo, IText, IScam
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.P };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        [Required]
        [CATRTBValidation]
        public int? CATRTB { get; set; }
         
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
         
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }

        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }
        
        public string? RADWAL { get; set; }
        /// <summary>
        /// SECTR1 and SECTR2 are nullable doubles with no property-level check, so either one may
        /// be null independently of the other.
        /// </summary>
        public double? SECTR1 { get; set; }
        public double? SECTR2 { get; set; }
        
        public string? SIGGRP { get; set; }
        public string? SIGSEQ { get; set; }
        
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
        
        public double? VALMXR { get; set; }
         
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
         
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        public override string Description => "Radar transponder beacon";

        public override bool ScaminMayNotUsed()
        {
            return ScaminMayNotUsedForEquipment();
        }

        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
