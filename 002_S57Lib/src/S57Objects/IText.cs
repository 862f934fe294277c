/*
 * Internal contract that exposes NTXTDS and TXTDSC as read-write string properties.
 */
namespace S57Lib.S57Objects {
    internal interface IText {
        string NTXTDS {
            get;
            set;
        }

        string TXTDSC {
            get;
            set;
        }
    }
}
