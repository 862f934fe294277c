/*
 * Declares a point feature object class for a lateral beacon and follows the same pattern as the
 * other beacon classes here. It has a description, hands the scamin check to
 * ScaminMayNotUsedForEquipment in the base class, returns a scale value tied to IsSlave, and has a
 * static list that allows PRIM.P only. BCNSHP, CATLAM and COLOUR are marked Required; the
 * remaining attribute properties are nullable and optional.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Lateral beacon
    /// </summary>
    /// <remarks>
    /// IHO: S-101
    /// 
    /// Remarks: Refer to S-4, Lateral marks. The visibility of this feature depends on the SCALE (SCAMIN) and/or the ECDIS implementation.
    ///  For some recommendations see PRODUCT SPEC.
    /// </remarks>
    public class BCNLAT : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        public override string Description => "Beacon, lateral";

        public override bool ScaminMayNotUsed() => ScaminMayNotUsedForEquipment();

        /// <summary>
        /// Returns 3 when IsSlave() is true and null otherwise, whereas BCNISD returns 4 in that
        /// case.
        /// </summary>
        public override int? ScaminScale()
        {
            if (IsSlave())
                return 3;
            return null;
        }

        /// <summary>
        /// Because the list is static, all BCNLAT instances share it through ValidPRIMS, and adding
        /// to it would change the valid primitives for every instance.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{
            PRIM.P
        };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        [System.ComponentModel.DataAnnotations.Required()]
        [BCNSHPValidation]
        public int? BCNSHP { get; set; }

        /// <summary>
        /// On a nullable int, Required fails only when CATLAM is null; which numbers are accepted
        /// is left to CATLAMValidation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [CATLAMValidation]
        public int? CATLAM { get; set; }

        /// <summary>
        /// An empty COLOUR list is not null, so it passes Required.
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
