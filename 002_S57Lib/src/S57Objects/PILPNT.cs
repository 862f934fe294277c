/*
 * Models a pile feature restricted to point primitives, with category, colours, conspicuity,
 * height and vertical values. Its SCAMIN scale depends on its relationships. ScaminScale checks
 * whether the pile is a master with a LIGHTS slave before falling back to CONVIS.
 */
using S57Lib.S57Attribute;
using S57Lib.Object;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 pile
    /// </summary>
    public class PILPNT : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        [CATPLEValidation]
        public int? CATPLE
        {
            get;
            set;
        }

        [COLOURValidation]
        public List<int> COLOUR
        {
            get;
            set;
        }

        [COLPATValidation]
        public List<int> COLPAT
        {
            get;
            set;
        }

        [CONDTNValidation]
        public int? CONDTN
        {
            get;
            set;
        }

        [CONVISValidation]
        public int? CONVIS
        {
            get;
            set;
        }

        public string DATEND
        {
            get;
            set;
        }

        public string DATSTA
        {
            get;
            set;
        }

        public double? HEIGHT
        {
            get;
            set;
        }

        public string NOBJNM
        {
            get;
            set;
        }

        public string OBJNAM
        {
            get;
            set;
        }

        public double? VERACC
        {
            get;
            set;
        }

        [VERDATValidation]
        public int? VERDAT
        {
            get;
            set;
        }

        public double? VERLEN
        {
            get;
            set;
        }

        public string INFORM
        {
            get;
            set;
        }

        public string NINFOM
        {
            get;
            set;
        }

        public string NTXTDS
        {
            get;
            set;
        }

        public string TXTDSC
        {
            get;
            set;
        }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Only PRIM.P.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.P };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Pile";

        public override int? ScaminScale()
        {
            // The light check runs first, so a pile carrying a light gets 4 even when CONVIS is 1.
            if (IsMaster())
            {
                // FirstOrDefault returns null when no slave is a LIGHTS instance, including when
                // the slave list is empty.
                if (Slaves().FirstOrDefault(x => x is LIGHTS) != null)
                {
                    return 4;
                }
            }
            // CONVIS 1 gives 3. A null CONVIS compares false and, like any other value, falls
            // through to 2; for example, a master pile without a light and with CONVIS 2 gets 2.
            if (CONVIS == 1) return 3;
            return 2;
        }

        public PILPNT() { }
    }
}
