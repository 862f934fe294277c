/*
 * Declares a point feature object class for a special purpose beacon, built on the same beacon
 * pattern: a description, a scamin check handed to ScaminMayNotUsedForEquipment, a scale value
 * that depends on IsSlave, and a static list allowing PRIM.P only. Unlike the other beacons here,
 * its category attribute CATSPM holds several codes as a List<int>, and it is marked Required
 * together with BCNSHP and COLOUR.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Special purpose beacon
    /// </summary>
    /// <remarks>
    /// IHO: S-101
    /// 
    /// Remarks: Refer to S-4, Beacons (5000-5999) for detailed specifications. The attributes CATSPM or CONVIS, COLOUR and COLPAT must be populated.
    /// The visibility of this feature depends on the SCALE (SCAMIN) and/or the ECDIS implementation. For some recommendations see PRODUCT SPEC.
    /// </remarks>
    public class BCNSPP : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        public override string Description => "Beacon, special purpose/general";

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
        /// Static, so every BCNSPP instance gets this same list through ValidPRIMS.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{
            PRIM.P
        };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        [System.ComponentModel.DataAnnotations.Required()]
        [BCNSHPValidation]
        public int? BCNSHP { get; set; }

        /// <summary>
        /// Required holds here whatever CONVIS contains, so a null CATSPM fails validation even
        /// when CONVIS is set, while an empty list passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [CATSPMValidation]
        public List<int> CATSPM { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        /// <summary>
        /// CONVIS has no Required attribute, so it may stay null without a validation error.
        /// </summary>
        [CONVISValidation]
        public int? CONVIS { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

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

        /// <summary>
        /// SCAMAX and SCAMIN are uint?, so they cannot hold negative values, and null leaves them
        /// unset.
        /// </summary>
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
    }
}
