/*
 * Two SCAMIN policy reports: one for a feature that lacks a required SCAMIN and, derived from it,
 * one for a feature that has SCAMIN where none is allowed. Both share the No value "Scamin" and
 * are told apart by PdfNo. The derived class reuses Cat, Category, Group, No and XmlReference
 * unchanged.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.Scamin
{
    /// <summary>
    /// Also the base of MinimumScaminValue, so changing Cat, Category, Group or XmlReference here
    /// changes that report too.
    /// </summary>
    class ScaminNotDefined : Error
    {
        public override string PdfNo => "ScaminNotDefined";
        public override string No => "Scamin";

        public override string Descripton => "According to the UOC SCAMIN Policy, this feature should contain a defined value for SCAMIN.";

        public override string Message => "According to the UOC SCAMIN Policy, this feature should contain a defined value for SCAMIN.";

        public override string XmlMessage => "According to the UOC SCAMIN Policy, this feature should contain a defined value for SCAMIN.";

        public override string XmlReference => "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.7.1 (Table 2.3)";

        public override string Solution => "According to the UOC SCAMIN Policy, this feature should contain a defined value for SCAMIN.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.SCAMINPolicy;
        public override Group Group => Group.SCAMIN_Policy_Feature_Entries;
    }

    /// <summary>
    /// Its XmlReference still names Table 2.3, because it is inherited unchanged from the parent.
    /// </summary>
    class ScaminNotPermitted : ScaminNotDefined
    {
        public override string PdfNo => "ScaminNotPermitted";

        public override string Descripton => "According to the UOC SCAMIN Policy, this feature shouldn't have a SCAMIN attribute.";

        public override string Message => "According to the UOC SCAMIN Policy, this feature shouldn't have a SCAMIN attribute.";

        public override string XmlMessage => "According to the UOC SCAMIN Policy, this feature shouldn't have a SCAMIN attribute.";

        public override string Solution => "According to the UOC SCAMIN Policy, this feature shouldn't have a SCAMIN attribute.";
    }
}
