/*
 * Declares the attributes of an anchor-berth feature as nullable properties, including a numeric
 * RADIUS. It accepts PRIM.P and PRIM.A through ValidPRIMS and reports a fixed ScaminScale.
 */
using S57Lib.S57Attribute;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Anchor berth
    /// </summary>
    public class ACHBRT : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        [CATACHValidation] public List<int>? CATACH { get; set; }
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }
        public double? RADIUS { get; set; }
        [STATUSValidation] public List<int>? STATUS { get; set; }
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Static list shared by every ACHBRT instance; ValidPRIMS hands out this same object each
        /// time.
        /// </summary>
        readonly static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Anchor berth";
        /// <summary>
        /// Unlike ACHARE, the value does not depend on any attribute: every anchor berth reports 1.
        /// </summary>
        public override int? ScaminScale() => 1;
    }
}
