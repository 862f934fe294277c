
/*
 * Describes the report for a feature that has PEREND but no PERSTA. Each member returns a fixed
 * string or enum value, independent of the feature.
 */
namespace S57Lib.S57ObjectError
{
    public class PerendNoPersta : Errors.Error
    {
        public override string No => "570";

        public override string Descripton => "For each feature object where PEREND is notNull AND PERSTA is Null OR not Present.";

        public override string Message => "Object has PEREND without a value of PERSTA.";

        public override string XmlMessage => "PEREND is encoded without a corresponding value for PERSTA.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 570";

        public override string Solution => "Populate PERSTA or remove PEREND.";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.Attribute;

        /// <summary>
        /// Overrides Group so this report is listed under Feature_and_Geometry_Entries.
        /// </summary>
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;
    }
}
