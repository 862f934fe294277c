/*
 * Returns an error for the object unless some C_ASSO whose AssociatedMembers contains it also
 * contains a TS_TIS or TS_PRH member. With no such association, including when the tree has no
 * C_ASSO at all, the error is returned.
 */
using S57Lib.S57ObjectError.TS_PNH;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.TS_PNH
{
    public class TSNonHarmPredNoAssoCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override S57Lib.Errors.Error Check(S57Object s57Object)
        {
            foreach (var cAsso in s57Object.FRID.S57Tree.S57Objects.OfType<C_ASSO>().ToList())
            {
                if (cAsso.AssociatedMembers != null && cAsso.AssociatedMembers.Contains(s57Object))
                {
                    if (cAsso.AssociatedMembers.Exists(s => s is TS_TIS || s is TS_PRH)) return null;
                }
            }
            return new TSNonHarmPredNoAsso()
            {
                S57Object = s57Object
            };
        }
    }
}
