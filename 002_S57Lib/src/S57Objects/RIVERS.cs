/*
 * Models a river on PRIM.L or PRIM.A, with a class-level RiversEqualsSeaareChecked attribute
 * attached to the whole object. STATUS is the only validated property. The SCAMIN scale value
 * depends on which primitive the object's FRID record carries, not on any attribute value.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.RIVERS;

namespace S57Lib.S57Objects
{
    [RiversEqualsSeaareChecked]
    public class RIVERS : S57Object, IName, IInfo, IText, IScam
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.L, PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;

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
        // Attribute A: NOBJNM, OBJNAM, STATUS
        // Attribute B: INFORM, NINFOM, NTXTDS, SCAMAX, SCAMIN, TXTDSC
        
        public override string Description => "River";

        /// <summary>
        /// Chooses the scale by primitive. A record whose FRID.PRIM is PRIM.A returns 4, and any
        /// other, such as PRIM.L, falls through to 1.
        /// </summary>
        public override int? ScaminScale()
        {
            if (FRID.PRIM == PRIM.A)
            {
                return 4;
            }
            
            return 1;
        }
    }
}
