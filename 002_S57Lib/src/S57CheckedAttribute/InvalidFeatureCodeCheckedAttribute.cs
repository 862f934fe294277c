/*
 * Turns every object for which IsProhibited returns true into an InvalidFeatureCode error; all
 * other objects pass.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class InvalidFeatureCodeCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.IsProhibited())
            {
                return new InvalidFeatureCode()
                {
                    S57Object = s57Object
                };
            }
            return null;
        }
    }
}
