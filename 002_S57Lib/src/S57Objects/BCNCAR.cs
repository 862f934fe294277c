using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Cardinal beacon
    /// </summary>
    /// <remarks>
    /// IHO: S-101
    /// 
    /// Relative geometry: 
    ///     In compound Feature Objects 
    ///  BCNCAR must occur in exactly one instance
    ///  TOPMAR must occur once, and the value of ORIENT for BCNCAR and TOPMAR is to be equal.
    ///  
    /// Remarks: Refer to S-4, Cardinal marks. The visibility of this feature depends on the SCALE (SCAMIN) and/or the ECDIS implementation. 
    ///  For some recommendations see PRODUCT SPEC.
    /// </remarks>
    public class BCNCAR : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        public override string Description => "Beacon, cardinal";

        /// <summary>
        /// Defers to the shared equipment rule in the base class, so all beacon and buoy classes
        /// change together.
        /// </summary>
        public override bool ScaminMayNotUsed() => ScaminMayNotUsedForEquipment();

        /// <summary>
        /// Returns a scale level only when the object is a slave in a compound feature; a
        /// standalone beacon returns null and keeps whatever SCAMIN it has. A slave cardinal beacon
        /// yields 3.
        /// </summary>
        public override int? ScaminScale()
        {
            if (IsSlave())
                return 3;
            return null;
        }

        /// <summary>
        /// Point primitive only; line or area geometry is not valid for this class.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{
            PRIM.P
        };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// BCNSHP, CATCAM and COLOUR are required, so a cardinal beacon without a shape, a quadrant
        /// category or at least a colour list fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [BCNSHPValidation]
        public int? BCNSHP { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
        [CATCAMValidation]
        public int? CATCAM { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        /// <summary>
        /// COLPAT is optional but validated per entry when it is present.
        /// </summary>
        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [CONVISValidation]
        public int? CONVIS { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        public string DATEND { get; set; }
        public string DATSTA { get; set; }

        /// <summary>
        /// ELEVAT, HEIGHT and VERLEN are plain nullable doubles with no range attribute, so
        /// negative values pass this class unchecked.
        /// </summary>
        public double? ELEVAT { get; set; }
        public double? HEIGHT { get; set; }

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

        public string PICREP { get; set; }
    }
}
