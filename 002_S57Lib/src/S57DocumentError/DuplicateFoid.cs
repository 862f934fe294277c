/*
 * Describes the warning for a feature object whose FOID repeats within one dataset. Its members
 * return constants only, placing the error in the data model category and the feature and geometry
 * group, with S-58 check 503 cited.
 */
using S57Lib.Errors;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class DuplicateFoid : Error
    {
        public override string No => "503";
        public override string Descripton => "For each feature object where the FOID is not unique WITHIN the dataset.";
        public override string Message => "Duplicate FOIDs exist within the dataset.";
        public override string XmlMessage => "FOID is not unique within this dataset.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 503\nS-57 ENC Product Specification, Ed. 2.0, § 3.1";
        public override string Solution => "Ensure that no duplicate FOIDs exist.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.DataModel;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
