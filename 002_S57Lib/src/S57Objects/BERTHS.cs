using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Berth
    /// </summary>
    /// <remarks>
    /// IHO: S-101
    /// 
    /// Remarks: OBJNAM is mandatory for berths. 
    /// Geometry  
    /// In compound Feature Objects: A requirement for BERTHS is an association with one or more HRBFAC.
    /// </remarks>
    public class BERTHS : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        public override string Description => "Berth";

        /// <summary>
        /// Always 1, whether or not the berth is part of a compound feature, unlike the beacons and
        /// buoys, which return a scale only for slaves.
        /// </summary>
        public override int? ScaminScale() => 1;

        /// <summary>
        /// A berth may be a point, a line or an area.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{
            PRIM.P, PRIM.L, PRIM.A
        };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public string DATEND { get; set; }
        public string DATSTA { get; set; }

        public double? DRVAL1 { get; set; }

        public string NOBJNM { get; set; }

        /// <summary>
        /// OBJNAM is required only here among these classes; every berth must be named to pass
        /// validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        public string OBJNAM { get; set; }

        public string PEREND { get; set; }
        public string PERSTA { get; set; }

        /// <summary>
        /// QUASOU entries are each validated; DRVAL1 and SOUACC are not range checked.
        /// </summary>
        [QUASOUValidation]
        public List<int> QUASOU { get; set; }

        public double? SOUACC { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
    }
}
