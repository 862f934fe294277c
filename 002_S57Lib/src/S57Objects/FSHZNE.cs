/*
 * Models a fishery-zone area whose NATION attribute is mandatory; the other properties are
 * optional name, status and text fields. The SCAMIN scale is a fixed 3.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;
    using System.ComponentModel.DataAnnotations;

    public class FSHZNE : S57Object, IName, IInfo, IText, IScam
    {
        static List<PRIM> pRIMs = new() { PRIM.A };
        /// <summary>
        /// RequiredAttribute rejects null and, by default, empty or whitespace strings, so an empty
        /// NATION also fails validation.
        /// </summary>
        [Required]
        [NATIONValidation]
        public string NATION { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Fishery zone";

        public override int? ScaminScale() => 3;
    }
}
