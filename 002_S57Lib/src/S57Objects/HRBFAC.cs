/*
 * Models a harbour facility, point or area, with a mandatory category list and optional
 * construction, date, period and status attributes. Its SCAMIN scale is a constant 1.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;
    using System.ComponentModel.DataAnnotations;

    public class HRBFAC : S57Object, IDate, IName, IPer, IInfo, IText, IScam
    {
        /// <summary>
        /// Point and area are listed; the static list is shared across instances.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        /// <summary>
        /// For a list, RequiredAttribute only rejects null, so an empty CATHAF list passes the
        /// Required check.
        /// </summary>
        [Required]
        [CATHAFValidation]
        public List<int> CATHAF { get; set; }
        [CONDTNValidation]
        public int? CONDTN { get; set; }
        public string DATEND { get; set; }
        public string DATSTA { get; set; }
        [NATCONValidation]
        public List<int> NATCON { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        public string PEREND { get; set; }
        public string PERSTA { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Harbour facility";

        public override int? ScaminScale() => 1;
    }
}
