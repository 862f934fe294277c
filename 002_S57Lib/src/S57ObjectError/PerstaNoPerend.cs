
/*
 * Describes the report for a feature that has PERSTA but no PEREND, the mirror of the
 * PerendNoPersta check. Each member returns a fixed string or enum value.
 */
namespace S57Lib.S57ObjectError
{
    public class PerstaNoPerend : Errors.Error
    {
        public override string No => "569";

        public override string Descripton => "For each feature object where PERSTA is notNull AND PEREND is Null OR not Present.";

        public override string Message => "Object has PERSTA without a value of PEREND.";

        public override string XmlMessage => "PERSTA is encoded without a corresponding value for PEREND.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 569";

        public override string Solution => "Populate PEREND or remove PERSTA.";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.Attribute;

        /// <summary>
        /// Overrides Group so this report is listed under Feature_and_Geometry_Entries.
        /// </summary>
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;
    }
}
