using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Inshore traffic zone Subdivisable
    /// </summary>
    public class ISTZNE : S57Object, IDate, IBaseDate, IInfo, IText, IScam
    {
        /// <summary>
        /// Category of traffic separation
        /// </summary>
        [CATTSSValidation]
        public int? CATTSS { get; set; }

        /// <summary>
        /// Date/time or period of ceasing
        /// </summary>
        public string DATEND { get; set; }
        /// <summary>
        /// Date/time or period of commencement
        /// </summary>
        public string DATSTA { get; set; }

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
        /// An inshore traffic zone may only be an area.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Inshore traffic zone";
        /// <summary>
        /// This class must never carry SCAMIN.
        /// </summary>
        public override bool ScaminNotPermitted() => true;
        /// <summary>
        /// Shared static list that must not be modified.
        /// </summary>
        private static List<PRIM> pRIMs = new() { PRIM.A };
    }

}
