/*
 * Defines two abstract System.Attribute bases for object checks: one whose Check returns a single
 * Error or null, and one whose Check returns a list of errors.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public abstract class S57ObjectCheckedAttribute : Attribute
    {
        internal abstract Errors.Error Check(S57Object s57Object);
    }

    public abstract class S57ObjectCheckedListAttribute : Attribute
    {
        internal abstract List<S57Lib.Errors.Error> Check(S57Object s57Object);
        
    }
}
