/*
 * Internal contract that exposes NOBJNM and OBJNAM as read-write string properties.
 */
namespace S57Lib.S57Objects {
    internal interface IName {
        string NOBJNM {
            get;
            set;
        }

        string OBJNAM {
            get;
            set;
        }
    }
}
