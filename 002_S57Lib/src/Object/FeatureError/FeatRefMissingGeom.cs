/*
 * Reuses NoFeatureGeom entirely, replacing only its XML message text.
 */
namespace S57Lib.Object.FeatureError
{
    public class FeatRefMissingGeom : NoFeatureGeom
    {
        public override string XmlMessage => "Feature contains a reference to geometry that does not exist.";
    }
}
