/*
 * Describes the area error for an interior boundary that is not counter-clockwise, optionally
 * keeping the ring's FSPT list. Both constructors set the inherited SpecialTitle, so the title is
 * the same however the error is built. It fills XmlMessage and XmlReference, unlike the unnumbered
 * area errors.
 */
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    public class AreaInteriorBoundaryOrientation : Errors.Error
    {
        public AreaInteriorBoundaryOrientation(List<FSPT> fSPTS)
        {
            FSPTS = fSPTS;
            // SpecialTitle is set here and again in the parameterless constructor, because neither
            // constructor calls the other.
            SpecialTitle = "InnerRingClockwise";
        }
        public AreaInteriorBoundaryOrientation()
        {
            // FSPTS is left null on this path.
            SpecialTitle = "InnerRingClockwise";
        }
        public readonly List<FSPT> FSPTS;

        public override string No => "17";
        public override string Descripton => "For each feature object of geometric primitive area where an interior boundary is not encoded counter-clockwise.";
        public override string Message => "Area interior boundary not encoded counter-clockwise.";
        public override string Solution => "Ensure area interior boundary is encoded counter-clockwise.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override string ObjectsText
        {
            get
            {
                // Same layout as the other single-ring errors. Each pointer follows the header
                // with a two-space prefix, for example "LinearRing:\n  a  b".
                string s = "LinearRing:\n";
                foreach (var item in FSPTS) s += $"  {item}";
                return s;
            }
        }
        public override string XmlMessage => "Inner ring is encoded in a clockwise direction.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 17\nS-57, Ed. 3.1, Part 3 § 4.7.3.2";
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
