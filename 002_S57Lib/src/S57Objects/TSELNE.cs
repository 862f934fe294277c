using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Traffic Separation Line
    /// </summary>
    class TSELNE : S57Object, IDate, IBaseDate, IInfo, IText, IScam
    {
        /// <summary>
        /// Category of traffic separation scheme, coded
        /// </summary>
        [CATTSSValidation]
        public int? CATTSS { get; set; }


        /// <summary>
        /// Date of end of validity of object (YYYYMMDD)
        /// </summary>
        public string DATEND { get; set; }


        /// <summary>
        /// Date of start of validity of object (YYYYMMDD)
        /// </summary>
        public string DATSTA { get; set; }


        /// <summary>
        /// Status, coded
        /// </summary>
        [STATUSValidation]
        public List<int> STATUS { get; set; }


        /// <summary>
        /// Textual information
        /// </summary>
        public string INFORM { get; set; }


        /// <summary>
        /// Textual information, national language
        /// </summary>
        public string NINFOM { get; set; }


        /// <summary>
        /// Associated text file
        /// </summary>
        public string NTXTDS { get; set; }


        /// <summary>
        /// Text file, national language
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
        /// Only the line primitive is listed. The static list is shared by every TSELNE instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.L
        };

        /// <summary>
        /// Exposes the shared list without copying it, so changes to it affect every traffic
        /// separation line.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// This class has no ScaminScale override here. SCAMIN handling for it comes from
        /// ScaminNotPermitted below.
        /// </summary>
        public override string Description => "Traffic Separation Line";

        /// <summary>
        /// Always reports SCAMIN as not permitted, whatever CATTSS, STATUS or the dates hold.
        /// SCAMIN and SCAMAX stay on the class because IScam requires them.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
