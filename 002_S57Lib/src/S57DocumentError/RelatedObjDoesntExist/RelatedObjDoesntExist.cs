/*
 * Abstract base for reports of records whose pointers name objects that are absent from the cell.
 * The FFPT, FSPT and VRPT subclasses each add the pointer details to XmlMessage, while No, the
 * text and the classification all come from this class.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.RelatedObjDoesntExist
{
    public abstract class RelatedObjDoesntExist : Error
    {
        /// <summary>
        /// All subclasses share the SpecialTitle RelatedObjDoesntExist.
        /// </summary>
        public RelatedObjDoesntExist()
        {
            SpecialTitle = "RelatedObjDoesntExist";
        }

        /// <summary>
        /// No carries 1777 alone, while XmlReference cites checks 34, 98 and 1777 together.
        /// </summary>
        public override string No => "1777";

        public override string Descripton =>
            "For each collection object which references feature objects " +
            "which do not exist in the cell.";

        public override string Message => "Collection object references objects which do not exist within the cell.";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 34, 98 and 1777\n" +
                                               "S-57, Ed. 3.1, Part 3 § 8.3.4\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 15";

        public override string Solution => "Remove invalid references.";

        public override Cat Cat => Cat.C;
        public override Category Category => Category.DataModel;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
