/*
 * Fixed texts for the report raised when an RDOSTA has ORIENT but CATROS is not 2. Every member
 * returns a constant, so instances carry no per-object state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.RDOSTA
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly, while most sibling
    /// error classes are public.
    /// </summary>
    class RdostaOrientCatros : Error
    {
        public override string No => "1759";

        public override string Descripton => "For each RDOSTA feature object where ORIENT is Known AND CATROS is Not equal to 2 (directional radiobeacon).";

        public override string Message => "RDOSTA with ORIENT without CATROS = 2.";

        public override string XmlMessage => "RDOSTA with a defined value for ORIENT does not have CATROS = 2 (directional radio beacon).";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1759" + "\n" + 
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.9.1";

        public override string Solution => "Remove ORIENT or populate CATROS = 2 (directional radiobeacon) for RDOSTA object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Attribute;
    }
}
