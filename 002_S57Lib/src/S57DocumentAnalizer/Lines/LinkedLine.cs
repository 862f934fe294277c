/*
 * Plain record pairing a start node and end node with a line feature's record.
 */
using S57Lib.S57Objects;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;

namespace S57Lib.S57DocumentAnalizer.Lines
{
    public class LinkedLine
    {
        public  VRID Node;
        public  VRID EndNode;
        public FRID FRID;
    }
}
