/*
 * Group level of the result tree. It holds severity counts and the title nodes under it, and Text
 * turns the counts into a one-line summary.
 */
using System.Collections.Generic;

namespace ENCExpert.XmlToTree
{
    public class GroupNode
    {
        public string Name
        { get; set; }

        public int Critical
        { get; set; }

        public int Error
        { get; set; }

        public int Warning
        { get; set; }

        /// <summary>
        /// Only positive counts appear, joined by commas in the order Critical, Error, Warning; for
        /// example, Critical 2, Error 0 and Warning 1 give "Name: Critical 2, Warning 1.". With
        /// every count zero the result is empty and the name is not shown.
        /// </summary>
        public string Text
        {
            get
            {
                string result = string.Empty;

                if (Critical > 0)
                {
                    result += string.Format("Critical {0}", Critical);
                }

                if (Error > 0)
                {
                    if (result == string.Empty)
                        result += string.Format("Error {0}", Error);
                    else
                        result += string.Format(", Error {0}", Error);
                }

                if (Warning > 0)
                {
                    if (result == string.Empty)
                        result += string.Format("Warning {0}", Warning);
                    else
                        result += string.Format(", Warning {0}", Warning);
                }

                if (result != string.Empty)
                    result = Name + ": " + result + ".";

                return result;
            }
        }

        public string InfoTitle
        { get; set; }

        public string InfoText
        { get; set; }

        public byte Level { get; set; }

        public bool Type { get; set; } = true;



        public List<TitleNode> Titles { get; private set; } = new List<TitleNode>();
    }
}
