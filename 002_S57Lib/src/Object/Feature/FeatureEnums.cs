namespace S57Lib.Object.Feature
{
    /// <summary>
    /// Object geometric primitive: point, line, area, none.
    /// </summary>
    public enum PRIM
    {
        P = 1,
        L = 2,
        A = 3,
        N = 255
    }

    /// <summary>
    /// Relationship indicator: master, slave, peer.
    /// </summary>
    public enum RIND
    {
        M = 1,
        S = 2,
        P = 3
    }

    /// <summary>
    /// Feature object pointer update instruction.
    /// </summary>
    public enum FFUI
    {
        I = 1,
        D = 2,
        M = 3
    }

    /// <summary>
    /// Feature to spatial record pointer update instruction.
    /// </summary>
    public enum FSUI
    {
        I = 1,
        D = 2,
        M = 3
    }
}
