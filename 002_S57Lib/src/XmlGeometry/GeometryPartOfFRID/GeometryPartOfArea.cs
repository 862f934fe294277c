/*
 * Splits an already computed geometry into its polygon or line parts and returns, for each part, a
 * clone of the feature record placed at that part's centroid. No vector records are produced, so
 * vRIDs comes back null.
 */
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using GeometryCollection=NetTopologySuite.Geometries.GeometryCollection;
using NetTopologySuite.Geometries;
namespace S57Lib.XmlGeometry.GeometryPartOfFRID
{
    class GeometryPartOfArea: IGeometryPartOfFRID
    {
        public void GetPartArea(FRID fRID,Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            fRIDs = new List<FRID>();
            vRIDs = null;
            // MultiPolygon and MultiLineString also derive from GeometryCollection, so any
            // collection is rebuilt to keep only its Polygon members; for example, two polygons
            // plus a touching line become a two-polygon MultiPolygon, which gives two clones.
            if(geometry is GeometryCollection geometryCollection)
                geometry=new MultiPolygon(geometryCollection.OfType<Polygon>().ToArray());
            if (geometry is MultiPolygon polygons)
            {
                foreach (var geom in polygons)
                {
                    fRIDs.Add(fRID.CloneForXml(geom.Centroid.Coordinate));
                }
            }
            else
            {
                // A lone Polygon yields one clone; any other type leaves fRIDs empty rather than
                // null.
                if (geometry is Polygon polygon)
                {
                    fRIDs.Add(fRID.CloneForXml(geometry.Centroid.Coordinate));
                }
            }
        }

        public void GetPartLine(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            fRIDs = new List<FRID>();
            vRIDs = null;
            // There is no collection rebuild here, so a mixed GeometryCollection matches neither
            // branch and yields an empty list.
            if (geometry is MultiLineString multiLineString)
            {
                foreach (var geom in multiLineString)
                {
                    fRIDs.Add(fRID.CloneForXml(geom.Centroid.Coordinate));
                }
            }
            else
            {
                if (geometry is LineString)
                {

                    fRIDs.Add(fRID.CloneForXml(geometry.Centroid.Coordinate));
                }
            }
        }

        public void GetPartPoint(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            throw new NotImplementedException();
        }
    }
}
