/*
 * Models a fishing facility that can be a point, line or area, with category, period, status and
 * vertical-measure attributes. Its SCAMIN scale is a constant 2, whatever the attributes or the
 * primitive.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;

    public class FSHFAC : S57Object, IName, IPer, IInfo, IText, IScam
    {
        static List<PRIM> pRIMs = new() { PRIM.P, PRIM.L, PRIM.A };
        [CATFIFValidation]
        public int? CATFIF { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        public string PEREND { get; set; }
        public string PERSTA { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public double? VERACC { get; set; }
        public double? VERLEN { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
        /// <summary>
        /// Returns the shared static list, so any change to it affects every FSHFAC.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Fishing facility";

        public override int? ScaminScale() => 2;
    }
}
