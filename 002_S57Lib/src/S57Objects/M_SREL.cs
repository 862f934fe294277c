/*
 * Models a survey-reliability feature allowed on line or area primitives, holding quality codes,
 * the survey period and scale values as nullable properties. None of its properties is marked
 * Required, so an instance with nothing set passes any Required check. The Scval1Scval2Checked
 * class attribute declares the check that relates SCVAL1 and SCVAL2. SCAMIN is refused for every
 * instance.
 */
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.M_SREL;
using S57Lib.Object;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 survey reliability
    /// </summary>
    [Scval1Scval2Checked]
    public class M_SREL : S57Object, ISur, IBaseDate, IInfo, IText
    {
        [QUAPOSValidation]
        public int? QUAPOS
        {
            get;
            set;
        }

        /// <summary>
        /// List-valued attributes such as QUASOU, SURTYP and TECSOU may hold several codes; each
        /// property starts null, not as an empty list.
        /// </summary>
        [QUASOUValidation]
        public List<int> QUASOU
        {
            get;
            set;
        }

        public int? SCVAL1
        {
            get;
            set;
        }

        public int? SCVAL2
        {
            get;
            set;
        }

        public int? SDISMN
        {
            get;
            set;
        }

        public int? SDISMX
        {
            get;
            set;
        }

        public string SURATH
        {
            get;
            set;
        }

        /// <summary>
        /// Survey dates are kept as raw strings with no format check attached here.
        /// </summary>
        public string SUREND
        {
            get;
            set;
        }

        public string SURSTA
        {
            get;
            set;
        }

        [SURTYPValidation]
        public List<int> SURTYP
        {
            get;
            set;
        }

        [TECSOUValidation]
        public List<int> TECSOU
        {
            get;
            set;
        }

        public string INFORM
        {
            get;
            set;
        }

        public string NINFOM
        {
            get;
            set;
        }

        public string NTXTDS
        {
            get;
            set;
        }

        public string TXTDSC
        {
            get;
            set;
        }

        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.L, PRIM.A };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Survey reliability";

        public override bool ScaminNotPermitted()
        {
            return true;
        }

        public M_SREL() { }

    }
}
