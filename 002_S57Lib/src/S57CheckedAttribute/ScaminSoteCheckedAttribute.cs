/*
 * Returns a ScaminSote error for an IScam object with a SCAMIN value when IsGroup1 is true and its
 * FRID group is 1. Objects that fail either test or lack SCAMIN give null.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class ScaminSoteCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (s57Object.IsGroup1() && s57Object.FRID.GRUP == 1)
            {
                if (s57Object is S57Objects.IScam t)
                {
                    if (t.SCAMIN!=null)
                        return new ScaminSote() {S57Object = s57Object};
                }
            }
            return null;
        }
    }
}
