/*
 * Holds the constant texts for a LOKBSN whose geometry equals a SEAARE, as overrides of Error.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LOKBSN
{
    /// <summary>
    /// The class is declared with no access modifier, so it is internal and can be created only
    /// inside this assembly.
    /// </summary>
    class LokbsnEqualsSeaare : Error
    {
        public override string No => "1581";
        public override string Descripton => "For each LOKBSN feature object where its geometric primitive EQUALS a SEAARE object.";
        public override string Message => "LOKBSN object equals SEAARE object.";
        public override string XmlMessage => "LOKBSN geometry equals SEAARE geometry.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1581\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.6.5";
        public override string Solution => "Amend or remove SEAARE object as required.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
