/*
 * Describes check 1700, a TESARE that overlaps, contains or lies within an EXEZNE, as constant
 * report texts in category Topology.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.TESARE
{
    /// <summary>
    /// With no access modifier this top-level class is internal, so only code in the same assembly
    /// can use it.
    /// </summary>
    class TesareOverlapsExezne : Error
    {
        public override string No => "1700";
        public override string Descripton => "For each TESARE feature object which OVERLAPS, CONTAINS OR is WITHIN an EXEZNE feature object.";
        public override string Message => "TESARE object overlaps an EXEZNE object.";
        public override string XmlMessage => "TESARE overlaps a EXEZNE.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1700\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 11.2";
        public override string Solution => "Amend TESARE or EXEZNE objects to remove overlap.";
        public override Errors.Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
