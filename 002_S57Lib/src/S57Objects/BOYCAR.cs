using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Cardinal buoy
    /// </summary>
    /// <remarks>
    /// IHO: S-101
    /// 
    /// Remarks: The LNAM is the unique Feature object identifier of the feature. 
    /// Refer to S-4, Lateral marks. The visibility of this feature depends on the SCALE (SCAMIN) and/or the ECDIS implementation. 
    /// For some recommendations see PRODUCT SPEC. 
    /// </remarks>
    public class BOYCAR : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        public override string Description => "Buoy, cardinal";

        public override bool ScaminMayNotUsed() => ScaminMayNotUsedForEquipment();

        /// <summary>
        /// A slave cardinal buoy yields 3; a standalone one returns null.
        /// </summary>
        public override int? ScaminScale()
        {
            if (IsSlave())
                return 3;
            return null;
        }

        /// <summary>
        /// Point primitive only.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{
            PRIM.P
        };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// BOYSHP, CATCAM and COLOUR are required, the buoy counterpart of the cardinal beacon with
        /// BOYSHP in place of BCNSHP.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [BOYSHPValidation]
        public int? BOYSHP { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
        [CATCAMValidation]
        public int? CATCAM { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        /// <summary>
        /// Buoys carry no CONDTN, CONVIS, ELEVAT, HEIGHT or VERDAT, unlike the beacon classes.
        /// </summary>
        [CONRADValidation]
        public int? CONRAD { get; set; }

        public string DATEND { get; set; }
        public string DATSTA { get; set; }

        [MARSYSValidation]
        public int? MARSYS { get; set; }

        [NATCONValidation]
        public List<int> NATCON { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }
        public string PEREND { get; set; }
        public string PERSTA { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }
        /// <summary>
        /// VERACC and VERLEN are unchecked nullable doubles.
        /// </summary>
        public double? VERACC { get; set; }

        public double? VERLEN { get; set; }

        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public string PICREP { get; set; }
    }
}
