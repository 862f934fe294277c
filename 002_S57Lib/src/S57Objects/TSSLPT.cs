/*
 * Declares the S-57 feature class for a traffic separation scheme lane part as nullable attribute
 * properties, and accepts only PRIM.A. It adds ORIENT to the attribute set its sibling scheme
 * classes carry, and it reports SCAMIN as not permitted.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class TSSLPT : S57Object, IDate, IBaseDate, IInfo, IText, IScam
    {
        [CATTSSValidation]
        public int? CATTSS { get; set; }
        public string DATEND { get; set; }
        public string DATSTA { get; set; }
        /// <summary>
        /// ORIENT has no validation attribute, so at this level any double is accepted, and null
        /// stands for an unset value.
        /// </summary>
        public double? ORIENT { get; set; }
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
        /// This static list is shared by all instances and is returned directly by ValidPRIMS.
        /// </summary>
        private static List<PRIM> pRIMs = new() { PRIM.A };
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description { get => "Traffic Separation Scheme Lane part"; }

        public override bool ScaminNotPermitted() => true;
    }
}
