/*
 * Describes check 42, on Group 1 edges that neither follow the M_COVR coverage limit nor separate
 * exactly two features with opposite ORNT. Unlike most sibling errors, it also overrides
 * ObjectsText, Group and MaxVldNum, besides the texts.
 */
namespace S57Lib.S57DocumentError
{
    public class SoteNoDataLimit : Errors.Error
    {
        public override string No => "42";

        public override string Descripton => 
            "For each edge which is referenced by Group 1 objects AND is not referenced by a M_COVR meta object " +
            "with CATCOV is Equal to 1 (coverage available) which does not appear twice with different ORNT (forward " +
            "and reverse) values.";

        public override string Message => "Group 1 coverage is not correct, a hole or an overlap exists.";

        public override string XmlMessage =>
            "Skin of the Earth edge is not coincident with the data limit (limit of M_COVR with CATCOV = 1) but is not " +
            "coincident with the boundaries of exactly 2 Skin of the Earth features that have opposite values for ORNT.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, checks 42 and 519b\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 3.10.1";

        public override string Solution => "Amend Group 1 coverage, to remove hole or overlap.";

        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.Skin;
        public override string ObjectsText => string.Empty;
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;
        /// <summary>
        /// Returns 200 in place of the base class value.
        /// </summary>
        public override int MaxVldNum => 200;
    }
}
