/*
 * Models a recommended track as a feature object on PRIM.L or PRIM.A. Three class-level attributes
 * are attached to the whole object, alongside property-level validators on the coded attributes.
 * CATTRK, ORIENT and TRAFIC also carry Required, so a null in any of them fails DataAnnotations
 * validation. Depth and sounding attributes (DRVAL1, DRVAL2, QUASOU, SOUACC, TECSOU, VERDAT) sit
 * next to the usual date, name, period and text fields. The description text and a fixed SCAMIN
 * scale value of 3 override base members.
 */
using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;   
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.RECTRC;

namespace S57Lib.S57Objects
{
    [RectrcNotNavigable]
    [RectrcOrientChecked]
    [RectrcNotCoincidentNavlneChecked]
    public class RECTRC : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam, IDrval
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.L, PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        [Required]
        [CATTRKValidation]
        public int? CATTRK { get; set; }
        
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }

        /// <summary>
        /// DRVAL1 and DRVAL2 are independent nullable values. Nothing in this class requires either
        /// one to be set or orders them relative to each other.
        /// </summary>
        public double? DRVAL1 { get; set; }
        public double? DRVAL2 { get; set; }
        
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }

        [Required]
        public double? ORIENT { get; set; }
         
        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }

        [QUASOUValidation]
        public List<int>? QUASOU { get; set; }

        public double? SOUACC { get; set; }
         
        [STATUSValidation]
        public List<int>? STATUS { get; set; }

        [TECSOUValidation]
        public List<int>? TECSOU { get; set; }

        [Required]
        [TRAFICValidation]
        public int? TRAFIC { get; set; }
         
        [VERDATValidation]
        public int? VERDAT { get; set; }
         
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        public override string Description => "Recommended track";
        
        public override int? ScaminScale()
        {
            return 3;
        }

        // Primitive: Line, Area
        // Attribute A: CATTRK, DATEND, DATSTA, DRVAL1, DRVAL2, NOBJNM, OBJNAM, ORIENT,
        //              PEREND, PERSTA, STATUS, TRAFIC, QUASOU, SOUACC, TECSOU, VERDAT
        // Attribute B: INFORM, NINFOM, NTXTDS, SCAMAX, SCAMIN, TXTDSC
    }
}
