/*
 * Holds one directory entry: a field tag, its length and position.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.Types.Directory
{
    public struct Entry
    {
        public string tag;
        public int length;
        public int position;
    }
}
