/*
 * Root of the result tree for one checked file: its name, parse information and the group nodes
 * beneath it.
 */
using System.Collections.Generic;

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
