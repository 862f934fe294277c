/*
 * Flags an underwater rock whose stated sounding accuracy is no better than the depth accuracy
 * that a covering quality area's CATZOC allows at the rock's VALSOU. Each M_QUAL whose limit the
 * rock meets or exceeds is returned as a related object.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57ObjectError.UWTROC;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.UWTROC;
using S57Lib.S57Objects;

public class UwtrocSouaccDegradesCatzocCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Errors.Error? Check(S57Object s57Object)
    {

        var uWTROC = (S57Lib.S57Objects.UWTROC)s57Object;

        if (uWTROC.VALSOU is null || uWTROC.SOUACC is null) return null;
        // The quality areas are gathered before the rock's geometry is checked, so they are
        // collected even when the rock's geometry is invalid.
        var m_quals = s57Object.FRID.S57Tree.S57Objects.OfType<M_QUAL>()
            .Where(s => s.FRID.Geometry?.IsValid == true).Where(s => s.CATZOC.HasValue).ToList();
        var s57objects = new List<S57Object>();
        if (uWTROC.FRID.Geometry?.IsValid == true)
        {
            foreach (var m_qual in m_quals)
            {
                // CoveredBy accepts a rock lying on the area's boundary, unlike the Within tests
                // in the sibling checks.
                if (uWTROC.FRID.Geometry.CoveredBy(m_qual.FRID.Geometry))
                {

                    // When AccuracyOfDepth returns false, that area is skipped. Because the
                    // comparison is >=, a SOUACC equal to the computed limit is still reported.
                    if (Geomery.DepthAccuracy.AccuracyOfDepth(uWTROC.VALSOU.Value, m_qual.CATZOC!.Value, out var depthAccuracy))
                        if (uWTROC.SOUACC >= depthAccuracy)
                            s57objects.Add(m_qual);
                }
            }
        }

        if (s57objects.Count > 0)
        {
            return new UwtrocSouaccDegradesCatzoc()
            {
                S57Object = uWTROC,
                RelatedObjects = s57objects
        };
        }

        
        return null;
    }
}
