/*
 * Declares the S-57 feature class for a traffic separation scheme boundary as a set of attribute
 * properties, where a value that is not set reads as null. Only PRIM.L is accepted as a primitive,
 * and ScaminNotPermitted returns true no matter what the feature holds.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class TSSBND : S57Object, IDate, IBaseDate, IInfo, IText, IScam
    {
        [CATTSSValidation]
        public int? CATTSS { get; set; }
        public string DATEND { get; set; }
        public string DATSTA { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// This one static list is shared by every instance, and ValidPRIMS returns this same list
        /// rather than a copy.
        /// </summary>
        private static List<PRIM> pRIMs = new() { PRIM.L };
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description { get => "Traffic Separation Scheme Boundary"; }

        public override bool ScaminNotPermitted() => true;
    }
}
