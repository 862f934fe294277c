/*
 * Checks that the document contains the mandatory meta features and records a
 * MandatoryFeaturesMissed error for each class that is absent. A feature counts only when its
 * geometry exists and is valid, and an M_NSYS counts only if MARSYS has a value. The two private
 * helpers map the missing class name to the title and message stored on the error.
 */
using S57Lib.Errors;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    public class MandatoryFeaturesAnalizer : DocumentAnalizer
    {
        public MandatoryFeaturesAnalizer(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // Null geometry is treated as invalid. Distinct class names are compared with the
            // mandatory list by Except, so several qualifying features of one class count once.
            var existingObjectTypes = S57Tree.S57Objects.Where(s => s.FRID.Geometry?.IsValid ?? false)
                                     .Where(s=>(s is M_NSYS && ((M_NSYS)s).MARSYS.HasValue) || s is M_QUAL)
                                     .Select(s => s.ClassName()).Distinct().ToList();
            var mandatories = new List<string>();
            mandatories.Add(nameof(M_NSYS));
            mandatories.Add(nameof(M_QUAL));
            foreach (var mand in mandatories.Except(existingObjectTypes))
            {
                
                    S57Tree.Errors.Add(new MandatoryFeaturesMissed()
                    {
                        SpecailXmlMessage = XmlMessageByFeatureType(mand),
                        SpecialTitle = SpecialTitleByFeatureType(mand),
                        FeatureType = mand,
                    });
                
            }
            return true;
        }

        private string SpecialTitleByFeatureType(string FeatureType)
        {
            switch (FeatureType)
            {
                case nameof(M_NSYS): return "NoNavSystemOfMarks";
                case nameof(M_QUAL): return "NoQualityOfBathymetricData";
                default: return String.Empty;
            }
        }

        private string XmlMessageByFeatureType(string FeatureType)
        {
            switch (FeatureType)
            {
                case nameof(M_NSYS): return "M_NSYS features with a defined value for MARSYS.";
                case nameof(M_QUAL): return "M_QUAL features.";
                default: return String.Empty;
            }
        }
    }
}
