using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Lake shore
    /// </summary>
    public class LAKSHR : S57Object, IName, IInfo, IText, IScam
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
        /// An empty list means any LAKSHR primitive fails the geometry check.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// This class overrides neither Description nor the scale rules, so both take the base
        /// behaviour.
        /// </summary>
        private static List<PRIM> pRIMs = new() { };
    }

}
