/*
 * Declares one method per geometry kind (point, line and area), each taking a feature record and a
 * geometry and handing back lists of feature and vector records through out parameters.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;

namespace S57Lib.XmlGeometry.GeometryPartOfFRID
{
    interface IGeometryPartOfFRID
    {
        void GetPartPoint(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs);
        void GetPartLine(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs);
        void GetPartArea(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs);
    }
}
