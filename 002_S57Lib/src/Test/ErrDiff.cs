using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.CollectionType;

namespace S57Lib.Test
{
    /// <summary>
    /// Names the first kind of mismatch found in a comparison; None means no difference.
    /// </summary>
    public enum ErrDiff
    {
        None,
        Null,
        Name,
        Message,
        Ref,
        Cat,
        Category,
        Group,
        Obj,
        Related
    }
}
