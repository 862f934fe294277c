/*
 * Pairs an Attr with an S57ObjectType, and two pairs count as equal when both members compare
 * equal.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57AttributeDescription
{
    public class AttrClass
    {
        public Attr Attr { get; set; }
        public S57ObjectType Class { get; set; }
        public AttrClass(Attr attr, S57ObjectType _class)
        {
            Attr = attr;
            Class = _class;
        }

        public override bool Equals(object obj)
        {
            if (obj is not AttrClass a)
                return false;
            return this.Attr == a.Attr && this.Class == a.Class;
        }
        /// <summary>
        /// Hashes the same two properties that Equals compares, so equal pairs hash alike. Changing
        /// either property after the pair is stored in a hashed collection makes it unfindable
        /// there.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(Attr, Class);
        }
    }
}
