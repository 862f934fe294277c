/// <summary>
/// 79 Line self intersects.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>Line self intersects without connected node.</summary>
    public class LineSelfIntersects : Error
    {
        public override string No => @"79";

        /// <summary>
        /// Only crossings between edges of the same line object count, and only where no connected
        /// node lies at the crossing point. Edges that meet at such a node do not match.
        /// </summary>
        public override string Descripton => @"For each feature object of geometric primitive line where a component edge CROSSES another component edge without a connected node at the crossing point.";

        public override string Message => @"Component edges of a line object cross without a connected node at the crossing point.";

        public override string XmlMessage => @"Component edges self-intersect without a point geometry at the point of intersection.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 79";

        /// <summary>
        /// The remedy answers the condition directly: once a connected node exists at the crossing,
        /// the check no longer applies.
        /// </summary>
        public override string Solution => @"Insert connected node at crossing point.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;

    } // LineSelfIntersects
} // S57Lib.S57ObjectError
