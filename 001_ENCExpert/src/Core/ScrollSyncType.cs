/*
 * Lists four options naming which scroll axes, both, one or none, are synchronised.
 */
namespace ENCExpert.Core
{
    public enum ScrollSyncType
    {
        Both,
        Horizontal,
        Vertical,
        None
    }
}
