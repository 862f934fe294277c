/*
 * Reports a PRIMType error when a feature's geometric primitive fails the object's own ValidPRIM
 * test. Prohibited objects and objects whose primitive is N are skipped first and give null.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class PRIMAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (s57Object.IsProhibited())
                return null;

            if (s57Object.FRID.PRIM == Object.Feature.PRIM.N)
                return null;

            if (!s57Object.ValidPRIM())
            {
                return new PRIMType(){S57Object = s57Object };
            }
            else
            {
                return null;
            }
        }
    }
}
