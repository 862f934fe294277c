/*
 * Models a built-up area as a point or an area. One class-level marker attribute ties it to a
 * check against land areas. The scale value depends only on the conspicuity attributes.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.BUAARE.BuaareNoLndareChecked]
    public class BUAARE : S57Object, IName, IInfo, IText, IPicrep, IScam
    {
        [CATBUAValidation]
        public int? CATBUA { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        [CONVISValidation]
        public int? CONVIS { get; set; }

        public double? HEIGHT { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        public double? VERACC { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public string PICREP { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Built-up area";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.A };

        /// <summary>
        /// Gives 3 when CONVIS or CONRAD equals 1 and 1 in every other case. A null comparison is
        /// false in C#, so an object with neither attribute set gets 1.
        /// </summary>
        public override int? ScaminScale()
        {
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            return 1;
        }
    }
}
