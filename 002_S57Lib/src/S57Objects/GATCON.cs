/*
 * Models a gate feature with clearance, sounding, construction and status attributes, with checks
 * on the class itself as well as on single properties. SCAMIN depends on the base methods DEPARES
 * and DRGARES. When both return null the scale is 2; otherwise there is no scale.
 * ScaminNotPermitted is derived from that same result, so the two overrides always agree.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;
    using S57Lib.S57CheckedAttribute.GATCON;

    [HORCLRRequired]
    [GatconVerdatNoVerclrChecked]
    public class GATCON : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Point, line and area are all listed in one static list shared by every instance.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.P, PRIM.L, PRIM.A };
        [CATGATValidation]
        public int? CATGAT { get; set; }
        [CONDTNValidation]
        public int? CONDTN { get; set; }
        public double? DRVAL1 { get; set; }
        public double? HORACC { get; set; }
        public double? HORCLR { get; set; }
        [NATCONValidation]
        public List<int> NATCON { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        [QUASOUValidation]
        public List<int> QUASOU { get; set; }
        public double? SOUACC { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public double? VERACC { get; set; }
        public double? VERCLR { get; set; }
        [VERDATValidation]
        public int? VERDAT { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Gate";

        public override bool ScaminNotPermitted()
        {
            // Calls ScaminScale, so DEPARES and DRGARES are evaluated again on each call; the
            // result is true exactly when the scale is null.
            if (ScaminScale() == null)
                return true;
            else return false;
        }

        public override int? ScaminScale()
        {
            // Both calls must return null to get 2; if either returns a value, the result is null
            // and ScaminNotPermitted becomes true.
            if (DEPARES() == null && DRGARES() == null)
                return 2;
            else return null;
        }

    }
}
