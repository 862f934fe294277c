/*
 * Declares a point feature object class for an installation buoy. Compared with the beacon classes
 * here, it has BOYSHP instead of BCNSHP, lacks CONDTN, CONVIS, ELEVAT, HEIGHT and VERDAT, and adds
 * CATINB and PRODCT. The scamin check is handed to ScaminMayNotUsedForEquipment, the scale value
 * depends on IsSlave, and the static primitive list allows PRIM.P only.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Installation buoy
    /// </summary>
    /// <remarks>
    /// IHO: S-101
    /// 
    /// Remarks: Used to mark mooring and moored objects. Not to be confused with exclusion buoy.
    /// </remarks>
    public class BOYINB : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        public override string Description => "Buoy, installation";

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

        private static List<PRIM> pRIMs = new List<PRIM>{
            PRIM.P
        };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// For a nullable int, Required fails only on null; other checks on the value come from
        /// BOYSHPValidation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [BOYSHPValidation]
        public int? BOYSHP { get; set; }

        /// <summary>
        /// Unlike the category attributes on BCNLAT and BCNSPP, CATINB carries no Required
        /// attribute, so a null value passes.
        /// </summary>
        [CATINBValidation]
        public int? CATINB { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }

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

        /// <summary>
        /// A List&lt;int&gt;, so several product codes can be stored; with no Required attribute,
        /// both null and empty lists are allowed.
        /// </summary>
        [PRODCTValidation]
        public List<int> PRODCT { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public double? VERACC { get; set; }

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
