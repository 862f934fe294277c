/*
 * Describes the warning for an EN file whose DDR describes more than the base cell structure. The
 * caller names the offending field in Field, and that name opens the XML message.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    public class InvalidDDRFieldBase : Error
    {
        public override string No => "90b";

        public override string Descripton => "For an EN file where the DDR does not contain only the description of the base cell file structure.";

        public override string Message => "Invalid DDR in EN file.";

        /// <summary>
        /// An unset Field leaves the message starting with " is not", because concatenation treats
        /// null as empty.
        /// </summary>
        public override string XmlMessage => Field + " is not a valid data descriptive field for a base dataset.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 90b\n" +
            "S-57, Ed. 3.1, Part 3 § 7\n" +
            "S-57, Ed. 3.1, Part 3 § A.2";

        public override string Solution => "Amend DDR.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.DataModel;

        public string Field { get; set; }

        public override Group Group => Group.Dataset_Entries;
    }
}
