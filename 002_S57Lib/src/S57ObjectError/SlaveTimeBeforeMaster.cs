
/*
 * Describes the report for a slave feature whose DATSTA or PERSTA lies before the master's value.
 * The caller sets Attr to the attribute at fault. Subclasses reuse this class for missing-value
 * cases and override only PdfNo and XmlMessage.
 */
namespace S57Lib.S57ObjectError
{
    public class SlaveTimeBeforeMaster : Errors.Error
    {
        public override string No => "1795a";

        public override string Descripton => "For each feature object which is a slave in a Master to Slave relationship AND where DATSTA or PERSTA attributes are notNull AND the values of DATSTA OR PERSTA are Less than the values of DATSTA OR PERSTA encoded on the master object.";

        public override string Message => "Temporal attributes on a slave object extend beyond those on the master object.";

        /// <summary>
        /// Attr is printed by its enum name.
        /// </summary>
        public override string XmlMessage => string.Format("The value of {0} of the slave feature occurs before that of the master.", Attr);

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1795a\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.5";

        /// <summary>
        /// A second reference text next to XmlReference, which also lists the related checks 1795c
        /// and 1795d.
        /// </summary>
        public override string XmlReferenceNew => "S-58, Ed. 7.0.0, check 1795a, 1795c and 1795d\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.5";

        public override string Solution => "Populate appropriate temporal attributes on master/slave objects.";

        public override Errors.Cat Cat => Errors.Cat.C;

        public override Errors.Category Category => Errors.Category.Attribute;

        public S57Attribute.Attr Attr { get; set; }
    }
}
