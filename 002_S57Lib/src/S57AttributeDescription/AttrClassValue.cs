using System.Collections.Generic;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57AttributeDescription
{
    /// <summary>
    /// Allowed values of enumerated and list attributes per feature class (S-58 check 2000a).
    /// Pairs not listed accept every value of the attribute. Only entries known for sure from the
    /// standards are given.
    /// </summary>
    public class AttrClassValue
    {
        public static Dictionary<AttrClass, ICollection<int>> DictionaryAttrClassValue = new Dictionary<AttrClass, ICollection<int>>()
        {
            // An underwater rock is always under water (3), covers and uncovers (4) or is awash (5).
            { new AttrClass(Attr.WATLEV, S57ObjectType.UWTROC), new HashSet<int> { 3, 4, 5 } },
        };
    }
}
