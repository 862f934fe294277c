/*
 * Four processing states: not processed, processing, and the outcomes success or error.
 */
namespace ENCExpert.Model
{
    public enum Status
    {
        NotProcessed,
        Processing,
        Success,
        Error
    }
}
