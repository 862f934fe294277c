/*
 * Depth area classification with three values: normal, isolated shallow, isolated deep.
 */
namespace S57Lib.S57Objects {
    public enum DEPAREType {
        Normal = 0,
        IsolatedShallow = 1,
        IsolatedDeep = 2,
    }
}
