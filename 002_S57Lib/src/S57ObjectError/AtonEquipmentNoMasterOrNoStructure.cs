/*
 * Describes check 1722a, a warning for aid-to-navigation equipment that lacks a suitable master.
 * The inherited SpecialTitle chooses between two XML wordings. Every other property is fixed text,
 * so only the title changes the report.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// The error for aid to navigation equipment without a master or without a structure.
    /// </summary>
    public class AtonEquipmentNoMasterOrNoStructure : Error
    {
        public override string No => "1722a";

        public override string Descripton => "For each navigational aid equipment feature object which is not a slave to a navigational aid structure object OR another navigational aid equipment object.";

        public override string Message => "Equipment object which is not a slave of a structure object or another equipment object.";

        /// <summary>
        /// Only the exact title AtonEquipmentNoMaster gives the no-master sentence. Any other
        /// value, including none, falls through to the missing-structure sentence, so a message is
        /// always produced.
        /// </summary>
        public override string XmlMessage => SpecialTitle switch
        {
            "AtonEquipmentNoMaster" => "Aid to navigation equipment feature is not slave to an aid to navigation structure or another aid to navigation equipment feature.",
            _ => "Aid to navigation equipment feature does not have an appropriate aid to navigation struture feature as master."
        };

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1722a\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.1.1 and 12.1.2";

        public override string Solution => "Encode/include a master object in the relationship.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Relationship;
    }
}
