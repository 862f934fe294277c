/*
 * Holds a silo or tank's shape, category, colour, construction, visibility and vertical
 * attributes, valid as a point or an area. It carries no class-level check attributes. It is the
 * one class in these files whose ScaminScale depends on attribute values.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class SILTNK : S57Object, IName, IInfo, IText, IPicrep, IScam
    {
        [BUISHPValidation]
        public int? BUISHP { get; set; }
        [CATSILValidation]
        public int? CATSIL { get; set; }
        [COLOURValidation]
        public List<int>? COLOUR { get; set; }
        [COLPATValidation]
        public List<int>? COLPAT { get; set; }
        [CONDTNValidation]
        public int? CONDTN { get; set; }
        [CONRADValidation]
        public int? CONRAD { get; set; }
        [CONVISValidation]
        public int? CONVIS { get; set; }
        /// <summary>
        /// ELEVAT, HEIGHT, VERACC and VERLEN have no validation attribute, so the properties accept
        /// any double, including a negative one.
        /// </summary>
        public double? ELEVAT { get; set; }
        public double? HEIGHT { get; set; }
        [NATCONValidation]
        public List<int>? NATCON { get; set; }
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        [PRODCTValidation]
        public List<int>? PRODCT { get; set; }
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
        public double? VERACC { get; set; }
        [VERDATValidation]
        public int? VERDAT { get; set; }
        public double? VERLEN { get; set; }
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        public string? PICREP { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = [PRIM.P, PRIM.A];
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Silo / tank";

        /// <summary>
        /// Lifted comparisons on int? are false when the value is null. So CONVIS = 1 gives 3, and
        /// CONRAD = 1 with CONVIS null also gives 3. CONVIS = 2 with CONRAD null gives 1, and both
        /// null gives 1.
        /// </summary>
        public override int? ScaminScale()
        {
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            else
                return 1;
        }
    }
}
