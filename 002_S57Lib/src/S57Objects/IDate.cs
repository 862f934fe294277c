/*
 * Internal contract that extends IBaseDate with DATSTA and DATEND as read-write strings.
 */
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects {
    internal interface IDate : IBaseDate {
        string DATEND {
            get;
            set;
        }

        string DATSTA {
            get;
            set;
        }
    }
}
