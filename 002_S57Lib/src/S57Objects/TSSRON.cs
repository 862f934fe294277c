/*
 * Declares the S-57 feature class for a traffic separation scheme roundabout, with only PRIM.A
 * accepted. Its properties are checked by the attributes on them, and ScaminNotPermitted always
 * returns true.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class TSSRON : S57Object, IDate, IBaseDate, IInfo, IText, IScam
    {
        [CATTSSValidation]
        public int? CATTSS { get; set; }
        public string DATEND { get; set; }
        public string DATSTA { get; set; }
        /// <summary>
        /// RESTRN and STATUS each hold any number of codes, and each list is checked as a whole by
        /// its validation attribute.
        /// </summary>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// This static list is shared by every instance and handed out unchanged by ValidPRIMS.
        /// </summary>
        private static List<PRIM> pRIMs = new() { PRIM.A };
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description { get => "Traffic Separation Scheme Roundabout"; }

        public override bool ScaminNotPermitted() => true;
    }
}
