/*
 * Internal contract for objects that carry INFORM and NINFOM as settable string properties.
 */
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects {
    internal interface IInfo {
        string INFORM {
            get;
            set;
        }

        string NINFOM {
            get;
            set;
        }
    }
}
