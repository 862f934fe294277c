/*
 * Describes the area error for an interior ring lying within another interior ring. It stores no
 * data and uses check "80a".
 */
namespace S57Lib.Object.FeatureError
{
    public class InnerRingsIntersect : Errors.Error
    {
        public override string No => "80a";
        public override string Descripton => "For each feature object of geometric primitive area where an interior boundary is WITHIN an interior boundary.";
        public override string Message => "Interior boundary within an interior boundary.";
        public override string XmlMessage => "Inner rings intersect.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 80a";
        public override string Solution => "Amend boundaries so that interior boundary is not within another interior boundary.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
