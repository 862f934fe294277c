/*
 * Reports any feature whose valid geometry contains, lies within or overlaps an M_ACCY area. It
 * collects the M_ACCY FRIDs, and for partial overlaps also the FRIDs GetPartArea returns for the
 * shared region.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.M_QUAL;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.M_QUAL;

public class QualOverlapsAccyCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error Check(S57Object s57Object)
    {
        // Features without a valid geometry pass.
        if (!(s57Object.FRID.Geometry?.IsValid ?? false))
            return null;

        var overlappingObjects = new List<Object.Feature.FRID>();

        // Every M_ACCY in the tree with a valid geometry is tested.
        var accyObjects = s57Object.FRID.S57Tree.S57Objects
            .Where(m => m is S57Objects.M_ACCY)
            .Where(m => m.FRID.Geometry?.IsValid ?? false)
            .ToList();

        foreach (var accyObject in accyObjects)
        {
            if (s57Object.FRID.Geometry.Within(accyObject.FRID.Geometry) ||
                s57Object.FRID.Geometry.Contains(accyObject.FRID.Geometry))
            {
                overlappingObjects.Add(accyObject.FRID);
            }
            else if (s57Object.FRID.Geometry.Overlaps(accyObject.FRID.Geometry))
            {
                // Unlike the ORIENT overlap check, the intersection's dimension is not tested
                // before GetPartArea.
                var geometry = s57Object.FRID.Geometry.Intersection(accyObject.FRID.Geometry);

                var geometryPartOfArea = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();

                geometryPartOfArea.GetPartArea(s57Object.FRID, geometry,
                    out List<Object.Feature.FRID> nonOverlappingObjects,
                    out List<Object.Spatial.VRID> cuttingLines);

                overlappingObjects.AddRange(nonOverlappingObjects);

                overlappingObjects.Add(accyObject.FRID);
            }
        }

        // An empty list means no M_ACCY touches the feature's area in these ways.
        return overlappingObjects.Count == 0
            ? null
            : new QualOverlapsAccy
            {
                FRIDS = new Tuple<Object.Feature.FRID, List<Object.Feature.FRID>>(s57Object.FRID, overlappingObjects)
            };
    }
}
