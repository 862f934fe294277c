/*
 * Takes a vector record and a geometry and hands back vector records through an out list, for
 * points and lines only.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Spatial;

namespace S57Lib.XmlGeometry.GeometryPartOfVRID
{
    interface IGeometryPartOfVRID
    {
        void GetPartPoint(VRID vRID, Geometry geometry, out List<VRID> vRIDs);
        void GetPartLine(VRID vRID, Geometry geometry, out List<VRID> vRIDs);
    }
}
