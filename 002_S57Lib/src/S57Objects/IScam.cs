/*
 * Internal contract with SCAMAX and SCAMIN as nullable unsigned integers, both settable.
 */
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects {
    internal interface IScam {
        uint? SCAMAX {
            get;
            set;
        }

        uint? SCAMIN {
            get;
            set;
        }
    }
}
