/*
 * Pairs an Attr with an integer value so it can serve as a key: two instances are equal when both
 * fields match, and the hash combines those same two fields.
 */
using S57Lib.S57Attribute;

namespace S57Lib.S57AttributeDescription
{
    class AttrValue
    {
        public Attr Attr { get; set; }
        public int Value { get; set; }
        public AttrValue(Attr attr, int value)
        {
            Attr = attr;
            Value = value;
        }

        public override bool Equals(object obj)
        {
            AttrValue attrV = obj as AttrValue;
            if (attrV == null) return false;

            return Attr == attrV.Attr && Value == attrV.Value;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(Attr, Value);
        }
    }
}
