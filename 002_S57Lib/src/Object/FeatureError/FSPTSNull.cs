/*
 * Describes the data-model error for a feature object with no spatial reference. It stores nothing
 * and supplies fixed texts for check 12.
 */
namespace S57Lib.Object.FeatureError
{
    public class FSPTSNull : Errors.Error
    {
        public override string No => "12";
        public override string Descripton => "For each feature object (excluding C_AGGR and C_ASSO collection objects) which does not reference a spatial record.";
        public override string Message => "Feature object without geometry.";
        public override string Solution => "Remove the feature object or reference the feature object to a spatial record of allowable geometric primitive.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override string ObjectsText => string.Empty;
        public override string XmlMessage => "Feature has no geometry.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 12\nS-57, Ed. 3.1, Part 3 § 4.7";
        /// <summary>
        /// Filed under DataModel instead of Topology, like AttributeCodeRepeated.
        /// </summary>
        public override Errors.Category Category => Errors.Category.DataModel;
    }
}
