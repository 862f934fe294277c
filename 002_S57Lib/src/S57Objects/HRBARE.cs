/*
 * Models an administrative harbour area: area-only geometry, name, status and text attributes, and
 * a constant SCAMIN scale of 3.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;

    public class HRBARE : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Area is the only listed primitive; the static list is shared by all instances.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.A };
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

        public override string Description => "Harbour area (administrative)";

        public override int? ScaminScale() => 3;
    }
}
