/*
 * Models a cable area, area geometry only. It carries two class-level marker attributes, for a
 * land-area check and an invalid-value check. The scale value depends on whether any restriction
 * is recorded.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.CBLARE.CblareLndareChecked]
    [S57CheckedAttribute.InvalidAttributeValue.InvalidAttributeValue8Checked]
    public class CBLARE : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        [CATCBLValidation]
        public int? CATCBL { get; set; }

        public string DATEND { get; set; }

        public string DATSTA { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        /// <summary>
        /// RESTRN is the only input to ScaminScale below.
        /// </summary>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }


        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Cable area";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.A };
        /// <summary>
        /// Gives 3 whenever RESTRN is non-null, even an empty list, and 2 only when it is null.
        /// </summary>
        public override int? ScaminScale()
        {
            if (RESTRN != null)
                return 3;
            return 2;
        }
    }
}
