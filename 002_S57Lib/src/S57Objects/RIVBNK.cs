/*
 * Models a feature object that has only name, text and scale attributes, none of them validated or
 * required.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    public class RIVBNK : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// The list is empty, so ValidPRIMS names no primitive for this object. Unlike the other
        /// objects here, this class also keeps the base Description and ScaminScale.
        /// </summary>
        private static readonly List<PRIM> pRIMs = new() { };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
         
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
         
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        // Attribute A: NOBJNM, OBJNAM
        // Attribute B: INFORM, NINFOM, NTXTDS, SCAMAX, SCAMIN, TXTDSC
    }
}
