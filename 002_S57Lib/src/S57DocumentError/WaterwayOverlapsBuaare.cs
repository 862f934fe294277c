/*
 * Internal error for check 1630, raised when an area RIVERS, LOKBSN, DOCARE, LAKARE or CANALS
 * overlaps or lies within a BUAARE. Unlike the SWPARE checks, the description here does not
 * include CONTAINS.
 */
namespace S57Lib.S57DocumentError
{
    internal class WaterwayOverlapsBuaare : Errors.Error
    {
        public override string No => "1630";

        public override string Descripton =>
            "For each RIVERS, LOKBSN, DOCARE, LAKARE or CANALS feature object of geometric primitive area which " +
            "OVERLAPS OR is WITHIN a BUAARE feature object.";

        public override string Message => "Area RIVERS, LOKBSN, DOCARE, LAKARE or CANALS object overlaps a BUAARE object.";

        public override string XmlMessage => "Waterway overlaps a BUAARE.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1630\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.14";

        /// <summary>
        /// The solution changes the BUAARE, not the waterway.
        /// </summary>
        public override string Solution => "Amend BUAARE object to remove overlap.";

        public override Errors.Cat Cat => Errors.Cat.W;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
