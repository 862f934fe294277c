/*
 * Describes the area error for ring edges that do not chain, where an edge's end node differs from
 * the next edge's start node. It stores no data. Its XmlReference lists several checks under this
 * one class.
 */
namespace S57Lib.Object.FeatureError
{
    public class CurvesNotSequential : Errors.Error
    {
        /// <summary>
        /// The number "13d" is a string and not purely numeric, which is why No is typed as string.
        /// </summary>
        public override string No => "13d";
        public override string Descripton => "For each feature object of geometric primitive area where a polygon ring references multiple edges where the end node of a vector record is not identical to the beginning node of the following vector record.";
        public override string Message => "Sequential edges do not have the same end and beginning nodes.";
        public override string Solution => "Ensure end and beginning nodes of sequential edges match.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override string XmlMessage => "Edges are not sequential. End node of edge is not equal to the start node of the next edge.";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 13a, 13b, 13c, 13d and 18a\nS-57, Ed. 3.1, Part 3 § 4.7.2, 4.7.3 and 5.1.3.2";
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
