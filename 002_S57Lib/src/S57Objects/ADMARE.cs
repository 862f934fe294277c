/*
 * Declares the attributes of a named administration-area feature, with JRSDTN marked required. It
 * accepts only PRIM.A and reports a constant ScaminScale of 3.
 */
using S57Lib.S57Attribute;
using S57Lib.Object.Feature;


namespace S57Lib.S57Objects
{
    /// <summary>
    /// Administration area (Named)
    /// </summary>
    public class ADMARE : S57Object, IName, IInfo, IText, IPicrep, IScam
    {
        /// <summary>
        /// DataAnnotations Required fails validation while JRSDTN is null, so the value must be set
        /// for the object to validate. The nullable int is what lets that check see an unset value.
        /// </summary>
        [JRSDTNValidation] [System.ComponentModel.DataAnnotations.Required] public int? JRSDTN { get; set; }
        [NATIONValidation] public string? NATION { get; set; }
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        public string? PICREP { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Single-entry list shared by all instances, so any PRIM other than A is outside
        /// ValidPRIMS.
        /// </summary>
        readonly static List<PRIM> pRIMs = new List<PRIM> { PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Administration area (Named)";
        public override int? ScaminScale() => 3;
    }
}
