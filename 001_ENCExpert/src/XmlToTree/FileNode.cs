using System.Collections.Generic;

using S57Lib.Test;
using S57Lib.Errors;

using ENCExpert.EnumToString;

namespace ENCExpert.XmlToTree
{
    /// <summary>
    /// Ветка файла
    /// </summary>
    public class FileNode
    {
        public string FileName
        { get; set; }

        public string ParseInfo
        { get; set; }



        public List<GroupNode> Groups { get; private set; } = new List<GroupNode>();
    }
}
