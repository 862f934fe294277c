/*
 * Describes the report for a feature whose PERSTA and PEREND are known and identical. Each member
 * returns fixed text. Unlike the other PERSTA/PEREND checks, it does not override Group and keeps
 * the base value.
 */
namespace S57Lib.S57ObjectError
{
    public class PerstaPerendEqual : Errors.Error
    {
        public override string No => "568";

        public override string Descripton => "For each feature object where PERSTA and PEREND are Known AND their values are identical.";

        public override string Message => "Object has identical values of PERSTA and PEREND.";

        public override string XmlMessage => "PERSTA and PEREND are equal.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 568";

        public override string Solution => "Ensure values of PERSTA and PEREND are logical.";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.Attribute;
    }
}
