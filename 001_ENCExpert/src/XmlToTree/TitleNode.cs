/*
 * Node under a group that holds error nodes and a display line built from its name, category and
 * two counts.
 */
using System.Collections.Generic;

using S57Lib.Errors;

using ENCExpert.EnumToString;

namespace ENCExpert.XmlToTree
{
    /// <summary>
    /// Ветка с типом сообщения
    /// </summary>
    public class TitleNode
    {
        public string Name
        { get; set; }

        public Cat Cat
        { get; set; }

        public int Count
        { get; set; }

        public int RealCount
        { get; set; }

        public string Text
        {
            get
            {
                // When the counts differ, RealCount is shown first and Count after "Shown"; for
                // example, Count 10 and RealCount 25 give "Name: <cat> 25. Shown 10".
                if (Count == RealCount)
                    return string.Format("{0}: {1} {2}", Name, CatToString.ToString(Cat), Count);
                else
                    return string.Format("{0}: {1} {2}. Shown {3}", Name, CatToString.ToString(Cat), RealCount, Count);
            }
        }

        public byte Level
        { get; set; }



        public List<ErrorNode> Errors { get; private set; } = new List<ErrorNode>();
    }
}
