/*
 * Describes the area error raised when an exterior and an interior boundary share more than one
 * node, holding both boundaries as FSPT lists. Besides the fixed texts, check number and category
 * that Errors.Error reads through overrides, it renders the two rings in ObjectsText for display.
 */
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    public class AreaBoundaryIntersection : Errors.Error
    {
        /// <summary>
        /// The two lists are stored as passed, with no copy, so later changes to them show up in
        /// ObjectsText.
        /// </summary>
        public AreaBoundaryIntersection(List<FSPT> fSPTS1, List<FSPT> fSPTS2)
        {
            FSPTS1 = fSPTS1;
            FSPTS2 = fSPTS2;
        }
        private AreaBoundaryIntersection()
        {
        }

        public readonly List<FSPT> FSPTS1;
        public readonly List<FSPT> FSPTS2;

        public override string No => "14";
        public override string Descripton => "For each feature object of geometric primitive area where the exterior boundary shares more than one node with an interior boundary.";
        public override string Message => "Exterior and interior boundaries share more than one node.";
        public override string Solution => "Amend boundary to share at most one node.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override string ObjectsText
        {
            get
            {
                // Each pointer is written with a leading bar and no line break. For rings [a, b]
                // and [c], the result is "LinearRing1:\n|a|b\nLinearRing1:\n|c". An empty list
                // leaves only its header line.
                string s = $"LinearRing1:\n";
                foreach (var item in FSPTS1) s += $"|{item}";
                s += "\nLinearRing1:\n";
                foreach (var item in FSPTS2) s += $"|{item}";
                return s;
            }
        }
        public override string XmlMessage => "Outer ring shares more than one node with an inner ring.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 14\nS-57, Ed. 3.1, Part 3 § 4.7.3";
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
