/*
 * Reports S-58 check 518b: a feature outside the listed exceptions whose FRID GRUP is not 2. The
 * texts are fixed.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class FeatNotGroup2 : Error
    {

        public override string No => "518b";

        /// <summary>
        /// The exclusions apply to those classes only when their geometry is an area. For example,
        /// a point LNDARE with GRUP 1 is still reported.
        /// </summary>
        public override string Descripton => "For each feature object (excluding FLODOC, DRGARE, LNDARE, HULKES, PONTON, DEPARE and UNSARE of geometric primitive area) where the GRUP subfield of the FRID is Not equal to 2 (Group 2).";

        public override string Message => "Group 2 objects are not encoded as Group 2.";

        public override string XmlMessage => "Feature that is not Skin of the Earth is not encoded as Group (FRID/GRUP) 2.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 518b\nS-57 ENC Product Specification, Ed. 2.0, § 3.10.2";

        public override string Solution => "Ensure that the FRID subfield GRUP is set to 2 (Group 2) for all non-skin of the earth feature objects.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
