/*
 * Declares the attributes of an airport or airfield feature, covering category, condition, visual
 * conspicuousness and status. It accepts PRIM.P and PRIM.A, and its ScaminScale follows CONVIS.
 */
using S57Lib.S57Attribute;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Airport / airfield
    /// </summary>
    public class AIRARE : S57Object, IName, IInfo, IText, IScam, IPicrep
    {
        [CATAIRValidation] public List<int>? CATAIR { get; set; }
        [CONDTNValidation] public int? CONDTN { get; set; }
        [CONVISValidation] public int? CONVIS { get; set; }
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        [STATUSValidation] public List<int>? STATUS { get; set; }
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
        public string? PICREP { get; set; }
        /// <summary>
        /// Static list reused by every instance through ValidPRIMS.
        /// </summary>
        readonly static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Airport / airfield";
        /// <summary>
        /// The result is 3 only when CONVIS equals 1. A null CONVIS, or any other value such as 2,
        /// gives 1.
        /// </summary>
        public override int? ScaminScale() => CONVIS == 1 ? 3 : 1;
    }
}
