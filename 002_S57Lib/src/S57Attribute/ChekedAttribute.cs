/*
 * Base for attributes whose Check returns an Error for a bad value rather than a bool.
 */
using S57Lib.Errors;

namespace S57Lib.S57Attribute
{
    internal abstract class ChekedAttribute : Attribute
    {
        internal abstract Error Check(object obj);
    }
}
