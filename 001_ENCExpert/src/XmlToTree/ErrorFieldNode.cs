/*
 * Plain data holders for the rows under an error in the result trees: ErrorFieldNode for the
 * report tree built by ErrorNode, and ErrorFieldNode2 for the comparison tree built by ErrorNode2.
 */
using S57Lib.Errors;

namespace ENCExpert.XmlToTree
{
    public class ErrorFieldNode
    {
        public string Title
        { get; set; }

        public string Text
        { get; set; }

        public string ClassName
        { get; set; }

        public Cat Cat
        { get; set; }

        public byte Level
        { get; set; }

        public bool Type
        { get; set; } = true;
    }



    public class ErrorFieldNode2
    {
        public string Title
        { get; set; }

        public string Message
        { get; set; }

        public bool Same
        { get; set; }

        public bool Alignment
        { get; set; }

        public bool Empty
        {
            get
            {
                // Only an empty string counts; a Title that was never set is null, so Empty is
                // false.
                return this.Title == string.Empty;
            }
        }

        public byte Level
        { get; set; }

        
    }
}
