/// <summary>
/// 73b List type attribute value contains spaces.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>List type attribute value contains spaces.</summary>
    public class ListAttrContainsSpaces : Error
    {
        /// <summary>
        /// Both fields are set once in the constructor and are readonly, so an instance always
        /// reports the attribute and value text it was created with.
        /// </summary>
        public readonly string Attr;
        public readonly string Values;

        /// <summary>
        /// This constructor is private, so outside code cannot build the error without naming the
        /// attribute and its values.
        /// </summary>
        private ListAttrContainsSpaces() { }

        public ListAttrContainsSpaces(string attr, string values)
        {
            Attr = attr;
            Values = values;
        }

        public override string No => @"73b";

        public override string Descripton => @"For each attribute value of type list which contains spaces.";

        public override string Message => @"List attribute value contains spaces.";

        /// <summary>
        /// The quote marks around Values are written as doubled quotes inside the verbatim literal.
        /// For Attr NATSUR and Values 1, 4 the result is: The value of list attribute NATSUR, "1,
        /// 4", contains spaces.
        /// </summary>
        public override string XmlMessage => @"The value of list attribute " + Attr + @", """ + Values + @""", contains spaces.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 73b";

        public override string Solution => @"Remove spaces.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;

        public override Group Group => Group.Feature_and_Geometry_Entries;

    } // ListAttrContainsSpaces
} // S57Lib.S57ObjectError
