/*
 * Internal contract with three nullable, settable members: VALACM and VALMAG as doubles and RYRMGV
 * as an integer.
 */
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects {
    internal interface IMag {
        Double? VALACM {
            get;
            set;
        }

        Double? VALMAG {
            get;
            set;
        }

        int? RYRMGV {
            get;
            set;
        }
    }
}
