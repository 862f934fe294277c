/*
 * Models a fortified structure that may be a point, line or area, with category, condition,
 * visibility and height attributes. Its SCAMIN scale is 3 when CONVIS or CONRAD equals 1 and 1
 * otherwise. The same rule applies to every primitive, because there is no area branch like the
 * ones in FLODOC and HULKES.
 */
namespace S57Lib.S57Objects
{   
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;
    public class FORSTC : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// All three primitives are listed in one static list shared by all instances.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.P, PRIM.L, PRIM.A };
        [CATFORValidation]
        public int? CATFOR { get; set; }
        [CONDTNValidation]
        public int? CONDTN { get; set; }
        [CONRADValidation]
        public int? CONRAD { get; set; }
        [CONVISValidation]
        public int? CONVIS { get; set; }
        public double? HEIGHT { get; set; }
        [NATCONValidation]
        public List<int> NATCON { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        public double? VERACC { get; set; }
        [VERDATValidation]
        public int? VERDAT { get; set; }
        public double? VERLEN { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string PICREP { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Fortified structure";

        public override int? ScaminScale()
        {
            // For example, CONVIS null and CONRAD 1 gives 3, and both null gives 1.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            return 1;
        }
    }
}
