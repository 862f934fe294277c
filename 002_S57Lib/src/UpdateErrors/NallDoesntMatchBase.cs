/*
 * Reports a DSSI/NALL mismatch with the base dataset; only XmlMessage is overridden, and every
 * other member comes from AallDoesntMatchBase.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.UpdateErrors
{
    internal class NallDoesntMatchBase : AallDoesntMatchBase
    {
        public override string XmlMessage
        {
            get
            {
                // UValue is printed as the update's NALL and Value as the base's.
                return $"The value of DSSI/NALL, {UValue}, doesn't match the " +
                    $"value of NALL of the base dataset, {Value}.";
            }
        }
    }
}
