/*
 * Finds where the edges of an M_COVR feature cross the 180° meridian. Each referenced edge is
 * resolved from the tree's VRIDS and intersected with a vertical line at longitude 180. The point
 * crossings are collected and ordered. The first one becomes the error's VRID, and the rest plus
 * the feature itself become related XML objects.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.M_COVR;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.M_COVR;

public class DatasetCrosses180CheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error Check(S57Object s57Object)
    {
        // A missing or invalid feature geometry ends the check with no error.
        if (s57Object.FRID.Geometry == null || !s57Object.FRID.Geometry.IsValid)
            return null;

        var s57ObjectM = s57Object as S57Objects.M_COVR;

        var intersectPoints = new List<Object.Spatial.VRID>();

        const double lon = 180;

        // The line spans latitudes -90 to +90, so any crossing of longitude 180 touches it.
        var line = new LineString(new Coordinate[]
        {
            new(lon, -90),
            new(lon, +90),
        });

        foreach (var fspt in s57ObjectM.FRID.FSPTS)
        {
            // The edge is matched on both RCID and RCNM; an unresolved edge or an invalid edge
            // geometry is skipped.
            var edge1 =
                s57Object.FRID
                    .S57Tree
                    .VRIDS
                    .Values
                    .Where(v => v.NAME.RCID == fspt.NAME.RCID && v.NAME.RCNM == fspt.NAME.RCNM)
                    .FirstOrDefault();

            if (edge1 == null || edge1.Geometry == null || !edge1.Geometry.IsValid)
                continue;

            var intersection = edge1.Geometry.Intersection(line);

            if (intersection.IsEmpty || intersection.NumGeometries == 0)
                continue;

            for (var l = 0; l < intersection.NumGeometries; l++)
            {
                var g = intersection.GetGeometryN(l);
                // Only point parts count. An edge that runs along the meridian yields line parts,
                // which add nothing.
                if (g == null || g is not Point)
                    continue;

                // Each crossing yields an entry built from its edge by CloneForXml, placed at the
                // crossing coordinate.
                intersectPoints.Add(edge1.CloneForXml(g.Coordinate));
            }
        }

        if (!intersectPoints.Any())
            return null;

        // order the points making 'first point on the positive Y-axis.
        var orderedPoints = intersectPoints.Where(p => p.Coordinate.Y >= 0).OrderBy(p => p.Coordinate.Y).ToList();
        // For Y values 30, -10 and 5, the order is 5, 30, -10: non-negative latitudes ascend
        // first, then negatives from the one nearest zero.
        orderedPoints.AddRange(intersectPoints.Where(p => p.Coordinate.Y < 0).OrderByDescending(p => p.Coordinate.Y).ToList());

        var objects =new List<Error.XmlRelatedObject>();

        // The first point is skipped because it becomes the error's VRID below.
        foreach (var point in orderedPoints.Skip(1).ToList())
        {
            objects.Add(
                new Error.XmlRelatedObject()
                {
                    Coordinate = point.Coordinate,
                    EncObjType = point.NAME.RCNM.ToString(),
                    EncObjId = point.NAME.RCID.ToString("D10"),
                });
        }

        // The M_COVR feature itself is always appended last.
        objects.Add(
            new Error.XmlRelatedObject()
                {
                    EncObjType = s57ObjectM.FRID.NAME.RCNM.ToString(),
                    EncObjId = s57ObjectM.FRID.NAME.RCID.ToString("D10"),
                    S57ClassToken = s57ObjectM.ClassName(),
                    S57ClassDescription = s57ObjectM.Description
                }
        );

        return new DatasetCrosses180 ()
        {
            VRID = orderedPoints.First(),
            XmlRelatedObjects = objects
        };
    }
}
