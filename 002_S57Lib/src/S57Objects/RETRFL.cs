/*
 * Models a retro-reflector as a feature object limited to PRIM.P. COLOUR, COLPAT, MARSYS, STATUS
 * and VERDAT each have their own validator. HEIGHT and VERACC are free nullable numbers with no
 * check in this class. No property is Required, so an object with every property null passes the
 * Required checks. SCAMIN use follows the base equipment helper, and the scale value is 3.
 */
using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class RETRFL : S57Object, IDate, IBaseDate, IPer, IInfo, IText, IScam
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.P };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// COLOUR and COLPAT are separate lists. This class does not check that their lengths or
        /// entries line up.
        /// </summary>
        [COLOURValidation]
        public List<int>? COLOUR { get; set; }
        
        [COLPATValidation]
        public List<int>? COLPAT { get; set; }
        
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
        
        public double? HEIGHT { get; set; }
         
        [MARSYSValidation]
        public int? MARSYS { get; set; }
         
        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }
         
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
         
        public double? VERACC { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }
        
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
         
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        public override string Description => "Retro-reflector";
        
        public override bool ScaminMayNotUsed()
        {
            return ScaminMayNotUsedForEquipment();
        }

        public override int? ScaminScale()
        {
            return 3;
        }

        // Attribute A: COLOUR, COLPAT, DATEND, DATSTA, HEIGHT, MARSYS, PEREND, PERSTA,
        //              STATUS, VERACC, VERDAT
        // Attribute B: INFORM, NINFOM, NTXTDS, SCAMAX, SCAMIN, TXTDSC
    }
}
