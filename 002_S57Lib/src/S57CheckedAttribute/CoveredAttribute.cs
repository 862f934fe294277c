/*
 * Decides whether a feature lies outside the tree's Coverage geometry. If it does, it builds a
 * FeatureOutsideDataCov error naming the whole record, the record with its outside parts, or the
 * outside vector records. Group 1 features, features fully coincident with group 1, and M_COVR are
 * never checked. Without any coverage, every remaining feature is reported, and an invalid
 * geometry is reported only in that case. Otherwise, the spatial relation between feature and
 * coverage decides how the outside part is cut out.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// OS061 : WARNING - Feature object outside data coverage
    /// </summary>
    public class CoveredAttribute : S57ObjectCheckedAttribute 
    {
        internal override Error? Check(S57Object s57Object)
        {
            // Skipped as "Feature contained within another Feature from M_COVR and M_COVR groups 1 and 2."
            if (s57Object.FullCoincidentToGroup1())
                return null;

            if (s57Object.IsGroup1() || s57Object is S57Objects.M_COVR)
                return null;

            // An invalid geometry cannot be tested against the coverage, so it is reported only
            // when the tree has no coverage at all.
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
            {
                if (s57Object.FRID.S57Tree.Coverage == null)
                {
                    return new FeatureOutsideDataCov()
                    {
                        FRID = s57Object.FRID
                    };
                }
                return null;
            }

            if (s57Object.FRID.S57Tree.Coverage == null)
            {
                // Soundings also carry their vector records so each point can be listed.
                if (s57Object is S57Objects.SOUNDG)
                {
                    return new FeatureOutsideDataCov()
                    {
                        FRID = s57Object.FRID,
                        VRIDRelatedObjects = (s57Object as S57Objects.SOUNDG)?.FullGeometryWithoutCoordinate()
                    };
                }
                else
                {
                    return new FeatureOutsideDataCov
                    {
                        FRID = s57Object.FRID
                    };
                }
            }
            
            // CoveredBy also holds for geometry lying on the coverage boundary, so such features
            // are not reported.
            if (!s57Object.FRID.Geometry.CoveredBy(s57Object.FRID.S57Tree.Coverage))
            {

                // Overlaps applies to geometries of the same dimension that partly share interior,
                // while Covers catches a feature that encloses the whole coverage. In both cases
                // the outside part is the Difference with the coverage.
                if (s57Object.FRID.Geometry.Overlaps(s57Object.FRID.S57Tree.Coverage) ||
                    s57Object.FRID.Geometry.Covers(s57Object.FRID.S57Tree.Coverage))
                {
                    Geometry partArea = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.Coverage);
                    
                    GeometryPartOfArea geometryPartOfArea = new GeometryPartOfArea();
                    // Splits the record along the outside area; the second output is discarded.
                    geometryPartOfArea.GetPartArea(s57Object.FRID, partArea, out List<FRID> cleanedPart, out _);

                    return new FeatureOutsideDataCov()
                    {
                        FRIDS = new Tuple<FRID,List<FRID>>(s57Object.FRID,cleanedPart)
                    };
                }
                // Crosses holds, for example, for a line passing over the coverage boundary or for
                // a multipoint with points both inside and outside.
                if (s57Object.FRID.Geometry.Crosses(s57Object.FRID.S57Tree.Coverage))
                {
                    Geometry partArea = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.Coverage);

                    List<VRID> vridsPart;
                    List<FRID> fridsPart;
                    if (s57Object is S57Objects.SOUNDG)
                    {
                        //Mulitpoint
                        GeometryPartOfMultiPoint geometryPartOfMultiPoint = new GeometryPartOfMultiPoint();
                        geometryPartOfMultiPoint.GetPartPointWithoutCoordinate(s57Object.FRID, partArea, out fridsPart, out vridsPart);
                    
                        return new FeatureOutsideDataCov()
                        {
                            FRID = s57Object.FRID,
                            VRIDRelatedObjects = vridsPart
                        };
                    }
                    
                    //remove edges outside for each vector, if a FRID becomes/is empty remove the whole FRID.
                    GeometryPartOfLine geometryPartOfArea = new GeometryPartOfLine();
                    geometryPartOfArea.GetPartLineWithoutVE(s57Object.FRID, partArea, out List<FRID> fridsPartone, out List<VRID> vridsPartone);
                    // Part records are preferred. If neither list has entries, no branch returns
                    // and the method ends with null.
                    if (fridsPartone?.Count > 0)
                    {
                        return new FeatureOutsideDataCov()
                        {
                            FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, fridsPartone),
                            VRIDRelatedObjects = vridsPartone?.Count > 0 ? vridsPartone : null
                        };
                    }
                    else if (vridsPartone?.Count > 0)
                    {
                        return new FeatureOutsideDataCov()
                        {
                            FRID = s57Object.FRID,
                            VRIDRelatedObjects = vridsPartone
                        };
                    }
                }
                else
                {
                    // Reached when the feature is not covered yet neither overlaps, covers nor
                    // crosses the coverage, such as a feature disjoint from it, so the whole
                    // feature is reported.
                    if (s57Object is S57Objects.SOUNDG)
                    {
                        //point/multipoint not within
                        return new FeatureOutsideDataCov()
                        {
                            FRID = s57Object.FRID,
                            VRIDRelatedObjects = (s57Object as S57Objects.SOUNDG)?.FullGeometryWithoutCoordinate()
                        };
                    }
                    return new FeatureOutsideDataCov
                    {
                        FRID = s57Object.FRID
                    };
                }
            }
            return null;
        }
    }
}
