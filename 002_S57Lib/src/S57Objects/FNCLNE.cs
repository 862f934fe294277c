/*
 * Models a fence or wall feature with construction, visibility and vertical attributes, and line
 * is the only listed primitive. Its SCAMIN scale depends only on CONVIS and CONRAD. Unlike FLODOC
 * and HULKES, it has no check on FRID.PRIM and does not override ScaminNotPermitted.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;

    public class FNCLNE : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Line is the only listed primitive; the static list is shared by all FNCLNE instances.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.L };
        [CATFNCValidation]
        public int? CATFNC { get; set; }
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
        public double? ELEVAT { get; set; }
        public double? HEIGHT { get; set; }
        [NATCONValidation]
        public List<int> NATCON { get; set; }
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
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Fence/wall";

        public override int? ScaminScale()
        {
            // If either attribute is 1 the result is 3; every other case gives 1, including both
            // attributes being null, since a null nullable int never equals 1.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            return 1;
        }
    }
}
