/*
 * Models a floating-dock feature as nullable attribute properties, several of them checked by
 * validation attributes. Overrides tell the S57Object base which primitives are allowed and how
 * SCAMIN applies. Both SCAMIN overrides branch on FRID.PRIM. An area feature is reported as not
 * permitting SCAMIN and gets a null scale. A line feature gets scale 3 or 1, depending on CONVIS
 * and CONRAD.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;

    public class FLODOC : S57Object, IDate, IName, IInfo, IText, IPicrep, IScam
    {
        /// <summary>
        /// Line and area are the listed primitives; the list is static, so every FLODOC instance
        /// shares the one list that ValidPRIMS returns.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.L, PRIM.A };
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }
        [CONDTNValidation]
        public int? CONDTN { get; set; }
        [CONRADValidation]
        public int? CONRAD { get; set; }
        [CONVISValidation]
        public int? CONVIS { get; set; }
        public string DATEND { get; set; }
        public string DATSTA { get; set; }
        public double? DRVAL1 { get; set; }
        public double? HORACC { get; set; }
        public double? HORCLR { get; set; }
        public double? HORLEN { get; set; }
        public double? HORWID { get; set; }
        public double? LIFCAP { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public double? VERACC { get; set; }
        [VERDATValidation]
        public int? VERDAT { get; set; }
        public double? VERLEN { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public string PICREP { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Floating dock";

        public override bool ScaminNotPermitted()
        {
            // True exactly for area features, which matches ScaminScale returning null in the same
            // case.
            if (FRID.PRIM == PRIM.A)
                return true;
            return false;
        }

        public override int? ScaminScale()
        {
            // The area check comes first, so an area dock yields null even when CONVIS is 1.
            if (FRID.PRIM == PRIM.A)
                return null;
            // A value of 1 in either attribute gives 3; for example, CONVIS 2 with CONRAD null
            // gives 1, because null == 1 is false for a nullable int.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            else
                return 1;
        }

    }
}
