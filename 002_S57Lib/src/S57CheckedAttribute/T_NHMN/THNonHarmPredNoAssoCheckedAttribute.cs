using S57Lib.S57ObjectError.T_NHMN;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.T_NHMN
{
    public class THNonHarmPredNoAssoCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override S57Lib.Errors.Error Check(S57Object s57Object)
        {
            // The member is accepted if any association it belongs to also holds a T_TIMS or
            // T_HMON member; an object with no association is always reported.
            foreach (var cAsso in s57Object.FRID.S57Tree.S57Objects.OfType<C_ASSO>().ToList())
            {
                if (cAsso.AssociatedMembers != null && cAsso.AssociatedMembers.Contains(s57Object))
                {
                    if (cAsso.AssociatedMembers.Exists(s => s is T_TIMS || s is T_HMON)) return null;
                }
            }
            return new THNonHarmPredNoAsso()
            {
                S57Object = s57Object
            };
        }
    }
}
