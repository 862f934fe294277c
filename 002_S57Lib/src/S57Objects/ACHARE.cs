/*
 * Declares the attributes an anchorage-area feature can carry, as nullable properties, some tagged
 * with validation attributes. It also fixes which PRIM values ValidPRIMS reports to the base
 * class. Its ScaminScale result depends on whether RESTRN is set.
 */
using S57Lib.S57Attribute;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Anchorage area
    /// </summary>
    public class ACHARE : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        [CATACHValidation] public List<int>? CATACH { get; set; }
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }
        [RESTRNValidation] public List<int>? RESTRN { get; set; }
        [STATUSValidation] public List<int>? STATUS { get; set; }
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// The list is static, so every ACHARE instance returns the same object through ValidPRIMS.
        /// A change to its contents would change the accepted primitives for all instances at once.
        /// </summary>
        readonly static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Anchorage area";
        /// <summary>
        /// Only nullness matters here: with RESTRN unset the result is 2, and with any list, even
        /// an empty one, it is 3.
        /// </summary>
        public override int? ScaminScale() => RESTRN == null ? 2 : 3;
    }
}
