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
            // Endpoints are taken from every LineString part of both geometries, so single lines and
            // multi-lines are both accepted.
            fRIDs = new List<FRID>();
            vRIDs = new List<VRID>();
            var pointSelf= new MultiPoint(EndPoints(line.Geometry, line2.Geometry));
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
            // The input may be a LineString or a multi-line, as in LinesCrosses.
            fRIDs = new List<FRID>();
            vRIDs = new List<VRID>();
            var pointSelf = new MultiPoint(EndPoints(line.Geometry));
            // Endpoints of the line are removed from the crossing, leaving only interior boundary
            // contacts. An empty result still returns true.
            geomerty=geomerty.Difference(pointSelf);
            var xmlLine = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine();
            xmlLine.GetPartLine(line,geomerty, out fRIDs, out vRIDs);
            return true;
        }

        private static Point[] EndPoints(params Geometry[] geometries)
        {
            var points = new List<Point>();
            foreach (var g in geometries)
                for (int i = 0; i < g.NumGeometries; i++)
                    if (g.GetGeometryN(i) is LineString part && !part.IsEmpty)
                    {
                        points.Add(new Point(part.Coordinates[0]));
                        points.Add(new Point(part.Coordinates[^1]));
                    }
            return points.ToArray();
        }
    }
}
