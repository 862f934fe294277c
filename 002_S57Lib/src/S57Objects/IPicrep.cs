/*
 * Internal contract with a single read-write string property, PICREP.
 */
namespace S57Lib.S57Objects {
    internal interface IPicrep {
        string PICREP {
            get;
            set;
        }
    }
}
