using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.LNDARE;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Land area
    /// </summary>
    [LndareNotUnassessedChecked]
    [LndareOverlapsLndareChecked]
    public class LNDARE : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Condition
        /// </summary>
        [CONDTNValidation]
        public int? CONDTN { get; set; }

        /// <summary>
        /// National or regional meaningful object name
        /// </summary>
        public string NOBJNM { get; set; }
        /// <summary>
        /// Meaningful object name
        /// </summary>
        public string OBJNAM { get; set; }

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
        /// S-57 scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }

        /// <summary>
        /// S-57 scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Land area accepts point, line and area, which is the widest set among these classes.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Land area";
        /// <summary>
        /// SCAMIN must not be set on land areas.
        /// </summary>
        public override bool ScaminNotPermitted() => true;
        /// <summary>
        /// Shared static list that must not be modified.
        /// </summary>
        private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.L, PRIM.A };
    }
}
