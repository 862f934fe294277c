/*
 * Reports a valid NAVLNE with CATNAV 3 unless Coincident.IsCoincindent finds it coincident with at
 * least one valid RECTRC whose CATTRK is 1. With no such RECTRC in the tree, it is always
 * reported.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.NAVLNE;

namespace S57Lib.S57CheckedAttribute.NAVLNE
{
    public class NavlneNotCoincidentRectrcCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.Geometry?.IsValid != true) return null;
            // The as-cast yields null for other classes, so only NAVLNE objects may be passed in.
            if ((s57Object as S57Objects.NAVLNE).CATNAV != 3) return null;
            foreach (var recomend in s57Object.FRID.S57Tree.S57Objects
                .OfType<S57Objects.RECTRC>()
                .Where(r => r.CATTRK == 1)
                .Where(r => r.FRID.Geometry?.IsValid == true)
                .ToList())
            {
            if(Coincident.IsCoincindent(s57Object.FRID, recomend.FRID))return null;
            }
            return new NavlneNotCoincidentRectrc { S57Object = s57Object };
        }
    }
}
