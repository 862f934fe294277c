/*
 * Models a canal as a line or an area. One class-level marker attribute links it to a check
 * against sea areas. The scale value depends only on the primitive type of the object's feature
 * record.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.CANALS.CanalsEqualsSeaareChecked]
    public class CANALS : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        [CATCANValidation]
        public int? CATCAN { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        public string DATEND { get; set; }

        public string DATSTA { get; set; }

        public double? HORACC { get; set; }

        public double? HORCLR { get; set; }

        public double? HORWID { get; set; }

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

        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Canal";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.L, PRIM.A };
        /// <summary>
        /// An area canal gives 4. Any other primitive, such as a line, gives 1. The method reads
        /// FRID, so FRID must be set before it is called.
        /// </summary>
        public override int? ScaminScale()
        {
            if (FRID.PRIM == PRIM.A)
                return 4;
            return 1;
        }

    }
}
