/*
 * Models a hulk feature, point or area, with category, colour, condition, visibility and dimension
 * attributes. It follows the same SCAMIN pattern as FLODOC. Area features report SCAMIN as not
 * permitted and get a null scale. Points get 3 when CONVIS or CONRAD is 1, and 1 otherwise.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;

    public class HULKES : S57Object, IName, IInfo, IText, IPicrep, IScam
    {
        /// <summary>
        /// Point and area are listed in one static list shared by every HULKES.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        [CATHLKValidation]
        public List<int> CATHLK { get; set; }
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
        public double? HORACC { get; set; }
        public double? HORLEN { get; set; }
        public double? HORWID { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        public double? VERACC { get; set; }
        public double? VERLEN { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public string PICREP { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Hulk";

        public override bool ScaminNotPermitted()
        {
            // Decided only by FRID.PRIM: true for area and false for point.
            if (FRID.PRIM == PRIM.A)
                return true;
            return false;
        }

        public override int? ScaminScale()
        {
            // Checked first, so an area hulk yields null even when CONVIS or CONRAD is 1.
            if (FRID.PRIM == PRIM.A)
                return null;
            // For example, a point hulk with CONRAD 1 gets 3, and one with both attributes null
            // gets 1.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            else
                return 1;
        }

    }
}
