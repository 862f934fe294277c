/*
 * Describes the line or area error for an edge referenced more than once. It stores no data and
 * overrides only the fixed texts, check number and category.
 */
namespace S57Lib.Object.FeatureError
{
    public class CurveRefMoreThanOnce : Errors.Error
    {
        public override string No => "82";
        public override string Descripton => "For each feature object of geometric primitive line or area which references the same edge more than once.";
        public override string Message => "Object references the same edge more than once.";
        public override string XmlMessage => "Edge is referenced more than once by this feature.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 82";
        public override string Solution => "Remove duplicate reference to the edge.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
