/*
 * Holds a shoreline construction's category, construction, dimension, accuracy, water-level and
 * text attributes, valid as a point, line or area. Two class-level check attributes sit on the
 * type. Unlike the other classes in these files, it answers true to ScaminNotPermitted and does
 * not override ScaminScale.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.SLCONS;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// SlconsLineCoalneChecked and SlconsAreaCoalneChecked attach checks to the whole object rather
    /// than to any single property.
    /// </summary>
    [SlconsLineCoalneChecked]
    [SlconsAreaCoalneChecked]
    public class SLCONS : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam, IWatlev
    {
        [CATSLCValidation]
        public int? CATSLC { get; set; }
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
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
        public double? HEIGHT { get; set; }
        /// <summary>
        /// HORACC, HORCLR, HORLEN and HORWID, like the vertical doubles below, have no validation
        /// attribute, so the properties themselves accept any value.
        /// </summary>
        public double? HORACC { get; set; }
        public double? HORCLR { get; set; }
        public double? HORLEN { get; set; }
        public double? HORWID { get; set; }
        [NATCONValidation]
        public List<int>? NATCON { get; set; }
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
        public double? VERACC { get; set; }
        [VERDATValidation]
        public int? VERDAT { get; set; }
        public double? VERLEN { get; set; }
        [WATLEVValidation]
        public int? WATLEV { get; set; }
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// All three primitives are allowed, the same set as SBDARE's.
        /// </summary>
        private static List<PRIM> pRIMs = [PRIM.P, PRIM.L, PRIM.A];
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Shoreline Construction";

        /// <summary>
        /// Always true, with no attribute consulted. This is the only class in these files that
        /// overrides ScaminNotPermitted.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
