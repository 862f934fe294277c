/*
 * Models a fishing-ground area with name, period, status and text attributes. The SCAMIN scale is
 * a fixed 1, and no other base behaviour is overridden.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;
    public class FSHGRD : S57Object, IName, IPer, IInfo, IText, IScam
    {
        /// <summary>
        /// Area is the only listed primitive; the list is static and shared.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.A };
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

        public override string Description => "Fishing ground";

        public override int? ScaminScale() => 1;
    }
}
