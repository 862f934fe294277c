/*
 * Describes check 1595, a SLOTOP whose CATSLO is 6 (cliff) that is coincident with a COALNE, as a
 * fixed set of report texts and classifications. Every member is an expression-bodied override
 * that returns a constant, so the class holds no state and its properties can be read in any
 * order.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SLOTOP
{
    public class SlotopCoincidentCoalne : Error
    {
        public override string No => "1595";
        public override string Descripton => "For each SLOTOP feature object where CATSLO is Equal to 6 (cliff) AND is COINCIDENT with a COALNE object.";
        public override string Message => "SLOTOP object where CATSLO = 6 coincides with a COALNE object.";
        public override string XmlMessage => "SLOTOP with CATSLO = 6 (cliff) is coincident with a COALNE";
        /// <summary>
        /// The embedded newline splits the text into two references, the S-58 check and the Object
        /// Catalogue section.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1595\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.5";
        public override string Solution => "Remove SLOTOP object. Only COALNE with CATCOA = 1 (steep coast) should be encoded.";
        public override Errors.Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
        public override Errors.Group Group => Group.Feature_and_Geometry_Entries;
    }
}
