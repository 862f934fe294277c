/*
 * Models a radio calling-in point as a feature object that may use PRIM.P or PRIM.L. Attributes
 * are nullable properties, with null meaning absent. ORIENT and TRAFIC are both Required, and
 * TRAFIC also has its own TRAFICValidation attribute. The object supplies its description text and
 * a fixed SCAMIN scale value of 3.
 */
using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class RDOCAL : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        /// <summary>
        /// This list is static, so every RDOCAL returns the same instance from ValidPRIMS. Changing
        /// its contents at run time would change it for all of them.
        /// </summary>
        private static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.L };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public string? COMCHA { get; set; }
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        
        [Required]
        public double? ORIENT { get; set; }
         
        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }
         
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
         
        [Required]
        [TRAFICValidation]
        public int? TRAFIC { get; set; }
         
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
         
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        public override string Description => "Radio calling-in point";

        public override int? ScaminScale()
        {
            return 3;
        }

        // Attribute A: COMCHA, DATEND, DATSTA, NOBJNM, OBJNAM, ORIENT, PEREND, PERSTA,
        //              STATUS, TRAFIC
        // Attribute B: INFORM, NINFOM, NTXTDS, SCAMAX, SCAMIN, TXTDSC
    }
}
