using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;

namespace S57Lib.XmlGeometry.GeometryPartOfFRID
{
    /// <summary>
    /// Maps point coordinates back to their index in the parent multi-point node that the feature
    /// was split from.
    /// </summary>
    internal class GeometryPartOfMultiPoint : IGeometryPartOfFRID
    {
        public void GetPartArea(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            throw new NotImplementedException();
        }

        public void GetPartLine(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            throw new NotImplementedException();
        }

        public void GetPartPoint(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            // Both outputs start as null; fRIDs is never set and vRIDs stays null when the
            // geometry holds no coordinates.
            fRIDs = null;
            vRIDs = null;

            // Извлечь все координаты составного множества или отдельной точки
            List<Coordinate> coors = new();

            if (geometry is Point point)
                coors.Add(point.Coordinate);
            else if (geometry is MultiPoint multiPoint)
            {
                foreach (var c in multiPoint.Coordinates)
                    coors.Add(c);
            }

            // Необходимо из S57Tree извлечь узел (мультиточку) из которой фрагментированный FRID собирался
            // Обратный процесс к фрагментации !!!

            // Ссылка это обязательно        

            if (fRID.FSPTS == null || fRID.FSPTS.Count == 0)
                throw new NotImplementedException();

            // Only the first spatial pointer is used as the parent node.
            NAME name = fRID.FSPTS[0].NAME;

            if (!fRID.S57Tree.VRIDS.ContainsKey(name))
                throw new NotImplementedException();

            // Виртуальный узел, компонент объекта из которого собирался FRID
            VRID vRID_parent = fRID.S57Tree.VRIDS[name];

            if (vRID_parent.Geometry == null || vRID_parent.Geometry is not MultiPoint multiPoint1)
                throw new NotImplementedException();

            // Набрать индексы				                                          
            foreach (var c in coors)
            {
                // Find index c
                int index = Array.FindIndex(multiPoint1.Coordinates, p => p.Equals(c));
                if (index < 0)
                    throw new NotImplementedException();

                vRIDs ??= new List<VRID>();
                // The stored index is one-based: a coordinate at array position 0 is written as 1.
                vRIDs.Add(vRID_parent.CloneForXml(index + 1, multiPoint1.Coordinates[index]));
            }
        }

        /// <summary>
        /// Same as GetPartPoint, but the clones carry no coordinate, only the one-based index.
        /// </summary>
        public void GetPartPointWithoutCoordinate(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            fRIDs = null;
            vRIDs = null;

            // Извлечь все координаты составного множества или отдельной точки
            List<Coordinate> coors = new();

            if (geometry is Point point)
                coors.Add(point.Coordinate);
            else if (geometry is MultiPoint multiPoint)
            {
                foreach (var c in multiPoint.Coordinates)
                    coors.Add(c);
            }

            // Необходимо из S57Tree извлечь узел (мультиточку) из которой фрагментированный FRID собирался
            // Обратный процесс к фрагментации !!!

            // Ссылка это обязательно        

            if (fRID.FSPTS == null || fRID.FSPTS.Count == 0)
                throw new NotImplementedException();

            NAME name = fRID.FSPTS[0].NAME;

            if (!fRID.S57Tree.VRIDS.ContainsKey(name))
                throw new NotImplementedException();

            // Виртуальный узел, компонент объекта из которого собирался FRID
            VRID vRID_parent = fRID.S57Tree.VRIDS[name];

            if (vRID_parent.Geometry == null || vRID_parent.Geometry is not MultiPoint multiPoint1)
                throw new NotImplementedException();

            // Набрать индексы				                                          
            foreach (var c in coors)
            {
                // Find index c
                int index = Array.FindIndex(multiPoint1.Coordinates, p => p.Equals(c));
                if (index < 0)
                    throw new NotImplementedException();

                vRIDs ??= new List<VRID>();
                // Passing null in place of the coordinate is what sets this apart from
                // GetPartPoint.
                vRIDs.Add(vRID_parent.CloneForXml(index + 1, null));
            }
        }
    }
}
