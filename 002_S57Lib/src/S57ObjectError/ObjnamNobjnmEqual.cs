
/*
 * Describes the report raised when a feature's OBJNAM and NOBJNM hold the same value. Every
 * override returns fixed text or a fixed enum value, so the report reads the same for each feature
 * it is attached to.
 */
namespace S57Lib.S57ObjectError
{
    public class ObjnamNobjnmEqual : Errors.Error
    {
        public override string No => "521a";

        public override string Descripton => "For each feature object where OBJNAM and NOBJNM are Known AND are Equal.";

        public override string Message => "Values for OBJNAM and NOBJNM are identical.";

        public override string XmlMessage => "OBJNAM and NOBJNM are the equal.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 521a\nS-57 ENC Product Specification, Ed. 2.0, § 3.11.1";

        public override string Solution => "Ensure that national language attributes are populated with the correct values.";

        public override Errors.Cat Cat => Errors.Cat.W;

        public override Errors.Category Category => Errors.Category.Attribute;
    }
}
