/*
 * Flags an underwater rock whose known SOUACC is equal to or greater than the SOUACC of a quality
 * area containing it. The matching M_QUAL objects are returned as related objects.
 */
using S57Lib.S57ObjectError.UWTROC;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.UWTROC;
using S57Lib.S57Objects;

public class UwtrocSouaccDegradesMqualSouaccCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Errors.Error? Check(S57Object s57Object)
    {
        var uWTROC = (S57Lib.S57Objects.UWTROC)s57Object;
        // Quality areas without SOUACC are dropped here, so the comparison below always has a
        // value on that side.
        var m_quals = s57Object.FRID.S57Tree.S57Objects.OfType<M_QUAL>()
            .Where(s => s.FRID.Geometry?.IsValid == true).Where(s => s.SOUACC.HasValue).ToList();
        var s57objects = new List<S57Object>();
        if (uWTROC.FRID.Geometry?.IsValid == true && uWTROC.Attributes.HasKnown(S57Attribute.Attr.SOUACC))
        {
            foreach (var m_qual in m_quals)
            {
                // Within excludes rocks that only touch the quality area's boundary.
                if (uWTROC.FRID.Geometry.Within(m_qual.FRID.Geometry))
                {
                    // Equal values are reported. For example, a rock SOUACC of 0.5 against an area
                    // SOUACC of 0.5 adds the area.
                    if (uWTROC.SOUACC >= m_qual.SOUACC)
                        s57objects.Add(m_qual);
                }
            }
        }

        if (s57objects.Count > 0)
        {
            return new UwtrocSouaccDegradesMqualSouacc()
            {
                S57Object = uWTROC,
                RelatedObjects = s57objects
            };
        }
        return null;
    }
}
