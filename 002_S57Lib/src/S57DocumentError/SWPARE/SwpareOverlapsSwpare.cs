/*
 * Holds the report texts for check 1782, raised when one SWPARE area overlaps, contains or lies
 * within another. Every member returns a constant, so the class carries no per-instance data.
 */
namespace S57Lib.S57DocumentError.SWPARE
{
    public class SwpareOverlapsSwpare : Errors.Error
    {
        public override string No => "1782";

        public override string Descripton => 
            "For each SWPARE feature object which OVERLAPS, CONTAINS OR is WITHIN another SWPARE feature object.";

        public override string Message => "SWPARE objects overlap.";

        public override string XmlMessage => "SWPARE overlaps another SWPARE.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1782\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.6";

        public override string Solution => "Amend SWPARE objects to remove overlap.";

        /// <summary>
        /// Category is Topology here, and Group keeps the base class value.
        /// </summary>
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
