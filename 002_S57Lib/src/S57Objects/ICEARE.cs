using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Areas where ice is known to exist, or where it may be expected to exist at certain times. 
    /// 
    /// Example:
    /// The area off Leningrad is frequented by drift ice
    /// between October and April. 
    /// 
    /// 
    /// Reference:
    /// IHO Transfer Standard; Part 3 Universal Features [U3]
    /// 
    /// Updated IHO Transfer Standard: 
    /// https://iho.int
    /// S-57 Appendix B Part 4 - Edition 1.0 of S-57 Appendix B.1
    /// </summary>
    /// <remarks>
    /// OBJL: 51
    /// Acronym: ICEARE
    /// Object class: Ice Area
    /// </remarks>
    public class ICEARE : S57Object, IName, IPer, IInfo, IText, IScam
    {
         #region attributes 

        /// <summary>
        /// Ice areas may only be encoded with area geometry; shared by all instances through
        /// ValidPRIMS.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.A };

        /// <summary>
        /// Category of ice is mandatory, so validation fails while it is null.
        /// </summary>
        [Required]
        [S57Attribute.CATICEValidation]
        public int? CATICE { get; set; }

        [S57Attribute.CONVISValidation]
        public int? CONVIS { get; set; }

        public double? ELEVAT { get; set; }

        public double? HEIGHT { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        /// <summary>
        /// Period start and end are date strings; IBaseDate.IsValid accepts year, year-month or
        /// full date.
        /// </summary>
        public string PEREND { get; set; }

        public string PERSTA { get; set; }

        /// <summary>
        /// A list because the attribute can carry several status values at once.
        /// </summary>
        [S57Attribute.STATUSValidation]
        public List<int> STATUS { get; set; }

        public double? VERACC { get; set; }

        [S57Attribute.VERDATValidation]
        public int? VERDAT { get; set; }

        public double? VERLEN { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        #endregion

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Ice area";
        /// <summary>
        /// Fixed value returned for every ice area regardless of the SCAMIN property.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }

    }
}
