/*
 * Flags area skin-of-the-earth features whose FRID GRUP subfield is not 1. All text and
 * classification values are constant, and the class also overrides Group.
 */
using S57Lib.Errors;
using System.Diagnostics.CodeAnalysis;

namespace S57Lib.S57ObjectError
{
    public class SoteNotGroup1 : Error
    {
        public override string No => "518a";
        public override string Descripton => "For each FLODOC, DRGARE, LNDARE, HULKES, PONTON, DEPARE or UNSARE feature object of geometric primitive area where the GRUP subfield of the FRID is Not equal to 1 (Group 1).";
        public override string Message => "Skin of the earth objects are not encoded as Group 1.";
        public override string XmlMessage => "Skin of the Earth feature is not encoded as Group (FRID/GRUP) 1 (skin of the earth).";
        public override string XmlReference => @"S-58, Ed. 6.1.0, check 518a
S-57 ENC Product Specification, Ed. 2.0, § 3.10.1";
        public override string Solution => "Ensure that the FRID subfield GRUP is set to 1 (Group 1) for all skin of the earth feature objects.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.DataModel;
        /// <summary>
        /// Overriding Group files this finding under Feature_and_Geometry_Entries instead of
        /// whatever Error itself returns.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
