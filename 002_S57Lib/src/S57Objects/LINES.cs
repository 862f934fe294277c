using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Topographic features
    /// </summary>
    public class LINES : S57Object, IInfo, IText, IPicrep, IScam
    {
        /// <summary>
        /// S-52 SCAMIN code
        /// </summary>
        public string SCODE { get; set; }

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
        /// Pictorial representation (filename)
        /// </summary>
        public string PICREP { get; set; }

        /// <summary>
        /// Scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }

        /// <summary>
        /// Scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// An empty list means any LINES primitive fails the geometry check.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => pRIMs;
        /// <summary>
        /// SCAMIN is not permitted on this class. Scale information is carried in SCODE instead.
        /// </summary>
        public override bool ScaminNotPermitted() => true;
        /// <summary>
        /// No Description override, so the base text is used.
        /// </summary>
        private static List<PRIM> pRIMs = new() { };
    }

}
