/*
 * Reports M_NSYS areas with a MARSYS value whose valid geometries overlap with a surface. Each
 * pair is evaluated from the object with the lower RCID.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.M_NSYS;

public class NSysMarsysOverlapCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error Check(S57Object s57Object)
    {
        if (s57Object is S57Objects.M_NSYS mNsys1 && mNsys1.MARSYS != null &&
            (s57Object.FRID.Geometry?.IsValid ?? false))
        {
            // The RCID > filter excludes the object itself and keeps each pair from being reported
            // twice. Only intersections of area dimension count; touching edges or lines do not.
            var list = s57Object.FRID.S57Tree.S57Objects.Cast<S57Object>().ToList()
                .Where(s => s is S57Objects.M_NSYS { MARSYS: not null } && (s.FRID.Geometry?.IsValid ?? false))
                .Where(ob => ob.FRID.RCID > mNsys1.FRID.RCID)
                .Select(mNsys2 => new { mNsys2, intersection = mNsys1.FRID.Geometry.Intersection(mNsys2.FRID.Geometry) })
                .Where(a => a.intersection.Dimension == Dimension.Surface &&
                            !a.intersection.IsEmpty)
                .OrderBy(a => a.mNsys2.FRID.RCID)
                .Select(a => new { a.mNsys2, a.intersection });

            if (!list.Any()) return null;

            // The error location is the centroid of the overlap with the lowest-RCID partner.
            var coordinate = list.First().intersection.Centroid.Coordinate;

            // If that centroid coincides with either object's own centroid, no alternate
            // coordinate is given.
            if (s57Object.FRID.Geometry.Centroid.Coordinate.Equals(coordinate) ||
                list.First().mNsys2.FRID.Geometry.Centroid.Coordinate.Equals(coordinate))
            {
                coordinate = null;
            }

            return new NSysMarsysOverlap
            {
                S57Object = s57Object,
                RelatedObjects = list.Select(po => po.mNsys2).ToList(),
                XmlCoordinateAlt = coordinate
            };
        }

        return null;
    }
}
