/*
 * Describes check 1764 as constant text: an error for a feature with STATUS equal to 1 (permanent)
 * that also carries PERSTA or PEREND.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// Internal, so only code in this assembly can create it. Unlike AsciiC0 and AttributeFormat,
    /// it does not override ObjectsText.
    /// </summary>
    internal class StatusPermanentPeriodicDate : Error
    {
        public override string No => "1764";

        public override string Descripton => "For each feature object where STATUS is Equal to 1 (permanent) AND PERSTA or PEREND is Present.";

        public override string Message => "PERSTA or PEREND populated for an object with STATUS = 1.";

        public override string XmlMessage => "Feature has STATUS = 1 (permanent) and has attributes PEREND or PERSTA.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1764\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.5.2";

        public override string Solution => "Amend STATUS or Remove PERSTA/PEREND.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;
    }
}
