using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Incineration area Subdividable
    /// </summary>
    public class ICNARE : S57Object, IName, IPer, IInfo, IText, IScam
    {
        /// <summary>
        /// National or regional meaningful object name
        /// </summary>
        public string NOBJNM { get; set; }
        /// <summary>
        /// Meaningful object name
        /// </summary>
        public string OBJNAM { get; set; }

        /// <summary>
        /// End of locally approved period
        /// </summary>
        public string PEREND { get; set; }
        /// <summary>
        /// Start of locally approved period
        /// </summary>
        public string PERSTA { get; set; }

        /// <summary>
        /// Restriction
        /// </summary>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }
        /// <summary>
        /// Status
        /// </summary>
        [STATUSValidation]
        public List<int> STATUS { get; set; }

        /// <summary>
        /// Information
        /// </summary>
        public string INFORM { get; set; }
        /// <summary>
        /// Information in national language
        /// </summary>
        public string NINFOM { get; set; }
        /// <summary>
        /// Textual description
        /// </summary>
        public string NTXTDS { get; set; }
        /// <summary>
        /// Textual description file
        /// </summary>
        public string TXTDSC { get; set; }

        /// <summary>
        /// Scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }

        /// <summary>
        /// Scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Geometry check accepts only the kinds in pRIMs, which for this class are point and area.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Incineration area";
        public override int? ScaminScale()
        {
            // A restricted incineration area gets scale class 3 and an unrestricted one class 1.
            // An empty but non-null RESTRN list still counts as restricted.
            if (RESTRN != null)
                return 3;
            else
                return 1;
        }

        /// <summary>
        /// The list is shared by every instance, so it must never be modified at runtime.
        /// </summary>
        private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
    }

}
