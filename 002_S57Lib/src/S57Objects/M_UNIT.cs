/*
 * Models a units feature whose three unit codes each carry ForbiddenValidation beside their own
 * value check; it declares no class-level checks and no Description override.
 */
using S57Lib.S57Attribute;
using S57Lib.Object;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 units
    /// </summary>
    public class M_UNIT : S57Object, IInfo, IText
    {
        /// <summary>
        /// The same pair of attributes repeats on DUNITS, HUNITS and PUNITS, so all three are
        /// validated alike.
        /// </summary>
        [ForbiddenValidation, DUNITSValidation]
        public int? DUNITS
        {
            get;
            set;
        }

        [ForbiddenValidation, HUNITSValidation]
        public int? HUNITS
        {
            get;
            set;
        }

        [ForbiddenValidation, PUNITSValidation]
        public int? PUNITS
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

        /// <summary>
        /// Empty list: no primitive is listed as valid for this class, unlike every other class
        /// alongside it, which lists at least one.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM> { };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            return true;
        }

        public M_UNIT() { }

    }
}
