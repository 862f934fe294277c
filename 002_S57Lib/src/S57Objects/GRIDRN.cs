/*
 * Models a gridiron feature, point or area, with dimension, construction, status and water-level
 * attributes. It is the only class here that implements IWatlev and carries WATLEV. Its SCAMIN
 * scale is a fixed 1 for every primitive.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;
    public class GRIDRN : S57Object, IName, IInfo, IText, IScam, IWatlev
    {
        /// <summary>
        /// Point and area are listed; the static list is shared by all instances, so changing it
        /// affects every GRIDRN.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        public double? HORACC { get; set; }
        public double? HORLEN { get; set; }
        public double? HORWID { get; set; }
        [NATCONValidation]
        public List<int> NATCON { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public double? VERACC { get; set; }
        public double? VERLEN { get; set; }
        [WATLEVValidation]
        public int? WATLEV { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Gridiron";

        public override int? ScaminScale() => 1;
    }
}
