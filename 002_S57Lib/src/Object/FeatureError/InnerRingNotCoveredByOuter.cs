/*
 * Describes the area error for an interior ring that is not inside the exterior ring. It stores no
 * data. Its XmlReference cites both check 80b and check 80c.
 */
namespace S57Lib.Object.FeatureError
{
    public class InnerRingNotCoveredByOuter : Errors.Error
    {
        public override string No => "80b";
        public override string Descripton => "For each feature object of geometric primitive area where an interior boundary is not WITHIN an exterior boundary.";
        public override string Message => "Interior boundary outside of an exterior boundary.";
        public override string XmlMessage => "Inner ring is not covered by outer ring.";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 80b and 80c";
        public override string Solution => "Amend boundaries so that interior boundary is within exterior boundary.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
