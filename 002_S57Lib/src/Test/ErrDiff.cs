namespace S57Lib.Test
{
    /// <summary>
    /// Names the first kind of mismatch found in a comparison; None means no difference. Msg is
    /// Message under ENCExpert's name; Error marks an error with no partner and names no field.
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
        Related,
        Error,

        Msg = Message,
    }
}
