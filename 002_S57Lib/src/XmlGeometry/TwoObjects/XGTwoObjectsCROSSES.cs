using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.XmlGeometry.TwoObjects
{
    /// <summary>
    /// Crossing check. Only a line as the first feature produces results, against an area or
    /// another line.
    /// </summary>
    public class XGTwoObjectsCROSSES:IXGTwoObjects
    {
        protected override bool Op(FRID fRID, FRID fRID2, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            fRIDs = null;
            vRIDs = null;
            // Non-crossing pairs return false before any intersection is computed.
            if (!fRID.Geometry.Crosses(fRID2.Geometry)) return false;
            var crosses = fRID.Geometry.Intersection(fRID2.Geometry);
            switch (fRID.PRIM)
            {
                case PRIM.P:

                    break;
                case PRIM.A:
                    break;
                case PRIM.L:
                    switch (fRID2.PRIM)
                    {
                        case PRIM.P:
                            break;
                        case PRIM.A:
                            if (LineAreaCrosses(crosses,fRID,out fRIDs, out vRIDs))
                            {
                                fRIDs.Add(fRID2);
                                return true;
                            }
                            break;
                        case PRIM.L:
                            if (LinesCrosses(crosses, fRID, fRID2, out fRIDs, out vRIDs))
                            {
                                fRIDs.Add(fRID2);
                                return true;
                            }
                            break;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Линия пересекается с несколькими другими линиями. Линия уже разбита на 4 геометрии (по точке пересечения на несколько линий), но является одним фрагментом в базе.
        /// То есть, одна линия пересекается с двумя другими линиями в одной точке, получается две геометрии в одном FRID.
        /// Точка пересечения равна началу или концу линии. Пересечение другим геометрий является невалидным. Вычисляется выходящая часть линии за пределы пересечения. Её часть должна присутствовать в другом фрагменте
        /// </summary>
        private bool LinesCrosses(Geometry geometry, FRID line, FRID line2, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            // Both geometries are cast to LineString. A MultiLineString gives null here and fails
            // on the coordinate access.
            fRIDs = new List<FRID>();
            vRIDs = new List<VRID>();
            var ls = line.Geometry as LineString;
            var ls2 = line2.Geometry as LineString;
            var pointSelf= new MultiPoint(new[]{
                new Point(ls.Coordinates[0]),
                new Point(ls.Coordinates[^1]),
                new Point(ls2.Coordinates[0]),
                new Point(ls2.Coordinates[^1])
            });
            // Crossings at either line's endpoints are ignored. If only such points remain, the
            // pair is not reported.
            geometry = geometry.Difference(pointSelf);
            if (geometry.IsEmpty) return false;
            var xmlLine = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine();
            xmlLine.GetPartPoint(line, geometry, out fRIDs, out vRIDs);
            return true;
        }

        /// <summary>
        /// Линия частично находится в области. Вычисляется выходящая часть линии за пределы области и проверяется что она как атрибут вложена в VRID реброАтрибут.
        /// У линии присутствовала начальная и конечная точки. Одна из них осталась (или вообще не было). Вторая находится где-то на краю области, на геометрии другого объекта.
        /// </summary>
        private bool LineAreaCrosses(Geometry geomerty, FRID line, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            // The input is assumed to be a single LineString, as in LinesCrosses.
            fRIDs = new List<FRID>();
            vRIDs = new List<VRID>();
            var ls = line.Geometry as LineString;
            var pointSelf = new MultiPoint(new[]
            {
                new Point(ls.Coordinates[0]),
                new Point(ls.Coordinates[^1])
            });
            // Endpoints of the line are removed from the crossing, leaving only interior boundary
            // contacts. An empty result still returns true.
            geomerty=geomerty.Difference(pointSelf);
            var xmlLine = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine();
            xmlLine.GetPartLine(line,geomerty, out fRIDs, out vRIDs);
            return true;
        }
    }
}
