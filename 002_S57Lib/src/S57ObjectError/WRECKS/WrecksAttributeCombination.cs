/*
 * Warns about a WRECKS feature whose attribute values form a combination outside the allowed
 * table. All members are constant.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.WRECKS
{
    /// <summary>
    /// Declared internal, so only code in this assembly can create or refer to this error type.
    /// </summary>
    internal class WrecksAttributeCombination : Error
    {
        public override string No => "1663";
        public override string Descripton => @"For each WRECKS feature object where the attribute values do not correspond to the table below.";
        public override string Message => "WRECKS object with illogical attribute combination.";

        public override string XmlMessage => "WRECKS possibly contains an illegal combination of attribute values.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1663
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.2.1";

        public override string Solution => @"Amend attributes in accordance with the logical values defined in the table.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
