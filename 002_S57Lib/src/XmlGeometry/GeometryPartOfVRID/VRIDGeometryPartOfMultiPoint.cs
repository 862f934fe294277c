/*
 * Maps a point or multipoint onto positions inside a vector record whose own geometry is a
 * MultiPoint. It returns one clone of that record per matched coordinate, tagged with the
 * coordinate's 1-based position. The two working methods differ only in whether the clone keeps
 * the matched coordinate.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Spatial;

namespace S57Lib.XmlGeometry.GeometryPartOfVRID
{
    class VRIDGeometryPartOfMultiPoint:IGeometryPartOfVRID
    {
        public void GetPartLine(VRID vRID, Geometry geometry, out List<VRID> vRIDs)
        {
            throw new NotImplementedException();
        }
        public void GetPartPoint(VRID vRID, Geometry geometry, out List<VRID> vRIDs)
        {
            // vRIDs stays null when no coordinate is collected: the input is neither a Point nor a
            // MultiPoint, or it is an empty MultiPoint.
            vRIDs = null;
            List<Coordinate> coordinates = new List<Coordinate>();

            if(geometry is Point point)
            {
                coordinates.Add(point.Coordinate);
            }
            else
            {
                if(geometry is MultiPoint mPoint)
                {
                    foreach (var c in mPoint.Coordinates)
                    {
                        coordinates.Add(c);
                    }
                }
            }

            // The method throws when the record's geometry is not a MultiPoint, and also in the
            // loop when any input coordinate is absent from it.
            if (!(vRID.Geometry is MultiPoint)) throw new NotImplementedException();
            var mPointVrid = vRID.Geometry as MultiPoint;
            foreach (var coordinate in coordinates)
            {
                // Matching uses exact Coordinate.Equals with no tolerance, and FindIndex takes the
                // first match. For record coordinates [A, B, C], an input equal to C gives index 2
                // and position 3; a repeated input coordinate produces a repeated clone.
                var index=Array.FindIndex(mPointVrid.Coordinates, p => p.Equals(coordinate));
                if(index<0) throw new NotImplementedException();
                vRIDs??=new List<VRID>();
                vRIDs.Add(vRID.CloneForXml(index + 1, mPointVrid.Coordinates[index] ));
            }
        }

        public void GetPartPointWithoutCoordinates(VRID vRID, Geometry geometry, out List<VRID> vRIDs)
        {
            vRIDs = null;
            List<Coordinate> coordinates = new List<Coordinate>();

            if (geometry is Point point)
            {
                coordinates.Add(point.Coordinate);
            }
            else
            {
                if (geometry is MultiPoint mPoint)
                {
                    foreach (var c in mPoint.Coordinates)
                    {
                        coordinates.Add(c);
                    }
                }
            }

            if (!(vRID.Geometry is MultiPoint)) throw new NotImplementedException();
            var mPointVrid = vRID.Geometry as MultiPoint;
            foreach (var coordinate in coordinates)
            {
                var index = Array.FindIndex(mPointVrid.Coordinates, p => p.Equals(coordinate));
                if (index < 0) throw new NotImplementedException();
                vRIDs ??= new List<VRID>();
                // Same lookup as GetPartPoint, but the clone gets a null coordinate and carries
                // only the position.
                vRIDs.Add(vRID.CloneForXml(index + 1, (Coordinate)null));
            }
        }
    }
}
