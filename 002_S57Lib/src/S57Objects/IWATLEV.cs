/*
 * Internal contract with one nullable integer property, WATLEV, that can be read and set.
 */
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects {
    internal interface IWatlev {
        int? WATLEV {
            get;
            set;
        }
    }
}
