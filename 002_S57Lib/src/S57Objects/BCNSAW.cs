/*
 * Declares a point feature object class for a safe water beacon. Apart from its description, its
 * members match BCNLAT except that it has no CATLAM, which leaves BCNSHP and COLOUR as its only
 * Required attributes. The scamin check is handed to ScaminMayNotUsedForEquipment, the scale value
 * depends on IsSlave, and the static primitive list allows PRIM.P only.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Safe water beacon
    /// </summary>
    /// <remarks>
    /// IHO: S-101
    /// 
    /// Remarks: -
    /// </remarks>
    public class BCNSAW : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        public override string Description => "Beacon, safe water";

        public override bool ScaminMayNotUsed() => ScaminMayNotUsedForEquipment();

        /// <summary>
        /// Returns 3 when IsSlave() is true and null otherwise.
        /// </summary>
        public override int? ScaminScale()
        {
            if (IsSlave())
                return 3;
            return null;
        }

        /// <summary>
        /// The list is static, so one object holding PRIM.P serves every BCNSAW instance.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{
            PRIM.P
        };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        [System.ComponentModel.DataAnnotations.Required()]
        [BCNSHPValidation]
        public int? BCNSHP { get; set; }

        /// <summary>
        /// Required rejects only a null COLOUR; an empty list passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [CONVISValidation]
        public int? CONVIS { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        /// <summary>
        /// DATEND and DATSTA carry no validation attribute here, so attribute-based validation
        /// accepts any string, null included.
        /// </summary>
        public string DATEND { get; set; }
        public string DATSTA { get; set; }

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
        public string PICREP { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
    }
}
