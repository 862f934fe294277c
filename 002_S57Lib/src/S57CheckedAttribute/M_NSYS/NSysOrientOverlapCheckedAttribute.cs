/*
 * Reports an M_NSYS with a known ORIENT whose area lies inside, contains or partly overlaps
 * another M_NSYS that has an ORIENT. It collects the other object's FRID, and for partial overlaps
 * also the FRIDs that GetPartArea derives from the shared region.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.M_NSYS;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.M_NSYS;


public class NSysOrientOverlapCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error Check(S57Object s57Object)
    {
        var m_nsys = (S57Objects.M_NSYS)s57Object;

        // Without a valid geometry the check is skipped.
        if (!(s57Object.FRID.Geometry?.IsValid ?? false))
            return null;

        if (!m_nsys.Attributes.HasKnown(Attr.ORIENT))
            return null;

        var overlappingObjects = new List<Object.Feature.FRID>();

        // Candidates exclude this object by reference and need both a valid geometry and a
        // non-null ORIENT.
        var nsysObjects = s57Object.FRID.S57Tree.S57Objects
            .Where(s => s != s57Object && s is S57Objects.M_NSYS && (s.FRID.Geometry?.IsValid ?? false)
                                       && ((S57Objects.M_NSYS)s).ORIENT != null)
            .ToList();

        foreach (var nsysObject in nsysObjects)
        {
            // Full containment in either direction adds the other FRID directly.
            if (s57Object.FRID.Geometry.Within(nsysObject.FRID.Geometry) ||
                nsysObject.FRID.Geometry.Contains(s57Object.FRID.Geometry)) // overlap 100%
            {
                overlappingObjects.Add(nsysObject.FRID);
            }
            else if (s57Object.FRID.Geometry.Overlaps(nsysObject.FRID.Geometry)) // Some of the object overlaps
            {
                var geometry = s57Object.FRID.Geometry.Intersection(nsysObject.FRID.Geometry);
                // A surface-dimension intersection is split by GetPartArea against this object's
                // FRID.
                if (geometry.Dimension == Dimension.Surface)
                {
                    var geometryPartOfArea = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();

                    // get the dataset parts (as objects)
                    geometryPartOfArea.GetPartArea(s57Object.FRID, geometry,
                        out List<Object.Feature.FRID> nonOverlappingObjects,
                        out List<Object.Spatial.VRID> cuttingLines);

                    overlappingObjects.AddRange(nonOverlappingObjects);

                    overlappingObjects.Add(nsysObject.FRID);
                }
                else
                {
                    throw new System.NotImplementedException();
                }
            }
        }

        // The result pairs this object's FRID with everything collected. Nothing restricts pairs
        // by RCID, so the same overlap can also appear from the other object's side.
        if (overlappingObjects.Count > 0)
            return new NSysOrientOverlap
            {
                FRIDS = new Tuple<Object.Feature.FRID, List<Object.Feature.FRID>>(s57Object.FRID, overlappingObjects)
            };
        return null;
    }
}
