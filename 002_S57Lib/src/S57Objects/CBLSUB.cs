/*
 * Models a submarine cable as a line, with a burial depth and a depth range through IDrval. Marker
 * attributes attach checks on land areas, invalid values, and STATUS together with CATCBL. Its
 * scale value is fixed.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.CBLSUB.CblsubLndareChecked]
    [S57CheckedAttribute.InvalidAttributeValue.InvalidAttributeValue6Checked]
    [S57CheckedAttribute.CBLSUB.CblsubStatusCatcblChecked]
    public class CBLSUB : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam, IDrval
    {
        /// <summary>
        /// BURDEP, DRVAL1 and DRVAL2 are nullable, so depths that are absent stay null instead of
        /// 0.
        /// </summary>
        public double? BURDEP { get; set; }

        [CATCBLValidation]
        public int? CATCBL { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        public string DATEND { get; set; }

        public string DATSTA { get; set; }

        public double? DRVAL1 { get; set; }

        public double? DRVAL2 { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Cable, submarine";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.L};
        /// <summary>
        /// Always returns 3, without looking at geometry or attributes.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
