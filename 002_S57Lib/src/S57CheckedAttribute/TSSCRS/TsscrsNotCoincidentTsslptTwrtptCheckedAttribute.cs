/*
 * Reports a TSSCRS whose valid geometry is coincident, per Coincident.IsCoincindent on their
 * FRIDs, with fewer than four TSSLPT and TWRTPT objects counted together. An invalid geometry
 * gives null.
 */
using S57Lib.Geomery;
using S57Lib.S57ObjectError.TSSCRS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.TSSCRS
{
    public class TsscrsNotCoincidentTsslptTwrtptCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override S57Lib.Errors.Error Check(S57Object s57Object)
        {
            // The cast throws InvalidCastException for any object that is not a TSSCRS.
            S57Lib.S57Objects.TSSCRS tSSCRS = (S57Lib.S57Objects.TSSCRS)s57Object;
            if (tSSCRS.FRID.Geometry?.IsValid ?? false)
            {
                List<S57Object> frids = new List<S57Object>();
                var intersectAll = s57Object.FRID.S57Tree.S57Objects.Where(s => s is TSSLPT || s is TWRTPT).Where(g => g.FRID.Geometry?.IsValid ?? false).ToList();
                foreach (var t in intersectAll)
                {
                    if(Coincident.IsCoincindent(tSSCRS.FRID, t.FRID))
                        frids.Add(t);
                }
                // For example, three coincident objects give an error, while four or more give
                // null.
                if (frids.Count < 4)
                {
                    return new TsscrsNotCoincidentTsslptTwrtpt() { S57Object = tSSCRS };
                }
            }
            return null;
        }
    }
}
