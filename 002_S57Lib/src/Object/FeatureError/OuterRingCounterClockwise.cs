using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: OuterRingCounterClockwise
    Prefix: 16

    a) S-58
    CHECK_ID: **FSPT_Topology-16**
    Parameters: RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive area where the exterior boundary is not encoded clockwise.* 
    XML message: *Outer ring is encoded in a counter clockwise direction.*
    Solution: *Ensure area exterior boundary is encoded clockwise.*
    Rule number: *S-58, Ed. 6.1.0, check 16*
    S-57, Ed. 3.1, Part 3 *§ 4.7.3.2*

    */
    public class OuterRingCounterClockwise : Errors.Error
    {
        /// <summary>
        /// The FSPT references that make up the exterior ring, in encoded order.
        /// </summary>
        public readonly List<FSPT> FSPTS;
        /// <summary>
        /// The list is stored as passed, so later changes by the caller show up in ObjectsText.
        /// </summary>
        public OuterRingCounterClockwise(List<FSPT> fSPTS)
        {
            FSPTS = fSPTS;
        }
        public override string No => "16";

        public override string Descripton => "For each feature object of geometric primitive area where the exterior boundary is not encoded clockwise.";

        public override string Message => "Area exterior boundary not encoded clockwise.";

        public override string Solution => "Ensure area exterior boundary is encoded clockwise.";

        public override Errors.Cat Cat => Errors.Cat.C;

        public override string ObjectsText
        {
            get
            {
                // Built by repeated concatenation, which is fine for short rings but quadratic in
                // the ring size.
                string t = "LinearRing:\n";
                foreach (var FSPT in FSPTS)
                {
                    // No separator is added between entries, so each FSPT's ToString controls the
                    // line breaks.
                    t += string.Format("  {0}", FSPT);
                }
                return t;
            }
        }

        public override string XmlMessage => "Outer ring is encoded in a counter clockwise direction.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 16\nS-57, Ed. 3.1, Part 3 § 4.7.3.2";

        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// Overrides the base Group so this error is listed with feature and geometry entries.
        /// </summary>
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;

        private OuterRingCounterClockwise() { }
    }
}
