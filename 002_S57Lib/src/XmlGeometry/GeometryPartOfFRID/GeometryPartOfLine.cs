using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;

namespace S57Lib.XmlGeometry.GeometryPartOfFRID
{ 
    /// <summary>
    /// Класс потдержки геометрии линейного объекта,
    /// включая составные объекты, фрагментированные линейные объекты
    /// и линейные объекты, состоящие из нескольких компонент
    /// </summary>
    class GeometryPartOfLine : IGeometryPartOfFRID
    {
        public void GetPartArea(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Возвращает геометрию (компоненту/часть) линейного объекта в виде списка FRID и списка VRID
        /// В случае отсутствия возвращает null значения для списка
        /// </summary>
        /// <param name="fRID">Основной объект геометрия компонента который закладывается в выходной список fRIDs</param>
        /// <param name="geometry">Геометрия компонента - Должны быть только компоненты линейных объектов</param>
        /// <param name="fRIDs">Список частей линейного объекта - каждая часть представлена FRID</param>
        /// <param name="vRIDs">Список компонентов линейного объекта - каждый компонент представлен VRID</param>
        /// <exception cref="NotImplementedException"></exception>
        public void GetPartLine(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            // Контроль типа объекта геометрии
            if (fRID.PRIM != PRIM.L)            
                throw new NotImplementedException();

            // A GeometryCollection is narrowed to its LineString members only, so points or
            // polygons in a mixed collection are dropped before matching.
            if (geometry is GeometryCollection geometryCollection)
                geometry = new MultiLineString(geometryCollection.OfType<LineString>().ToArray());

            // Both lists are always created here, so callers get empty lists, not null, when
            // nothing matches.
            fRIDs = new List<FRID>();
            vRIDs = new List<VRID>();

            List<VRID> edges = fRID.GetEdges();            

            if (fRID.Geometry.Equals(geometry))
            {
                // Вся геометрия соответствует fRID геометрии (нет разбиения)
                fRIDs.Add(fRID);
                // The list is replaced by the edge list itself rather than copied, so later
                // changes to vRIDs reach whatever GetEdges returned, and it may be null if the
                // feature has no edges.
                vRIDs = edges;            
            }
            else
            {
                // Work on a copy so the subtraction below never changes the geometry used in the
                // Within tests.
                Geometry rest = geometry.Copy();

                if (edges != null)
                {
                    foreach (var v in edges)
                    {
                        // An edge counts only if it lies wholly inside the requested geometry; an
                        // edge that only touches or crosses it is left out.
                        if (v.Geometry.Within(geometry))
                        {
                            vRIDs.Add(v);
                            // Subtracting each matched edge leaves in rest only the stretches that
                            // no whole edge covers.
                            rest = rest.Difference(v.Geometry);
                        }
                    }
                }
                                
                // Если остался компонент, собираем его        
                if (!rest.IsEmpty)
                {
                    // If any part is not covered by whole edges, the matched edges are dropped and
                    // the part is described by cloned features instead, so the two kinds are never
                    // mixed in one result.
                    vRIDs.Clear();

                    if (geometry is MultiLineString multiLineString)
                    {                        
                        // Each line of a multi-line gets its own clone, keyed by that line's
                        // centroid; two lines with the same centroid give two clones at the same
                        // point.
                        foreach (var g in multiLineString)
                            fRIDs.Add(fRID.CloneForXml(g.Centroid.Coordinate));
                    }
                    else if (geometry is LineString)
                    {
                        fRIDs.Add(fRID.CloneForXml(geometry.Centroid.Coordinate));                        
                    }
                }
            }
        }

        /// <summary>
        /// Возвращает геометрию (компоненту/часть) линейного объекта в виде списка FRID.
        /// Возвращает null значения для списка vRIDs
        /// </summary>
        /// <param name="fRID">Основной объект геометрия компонента который закладывается в выходной список fRIDs</param>
        /// <param name="geometry">Геометрия компонента - Должны быть только компоненты линейных объектов</param>
        /// <param name="fRIDs">Список частей линейного объекта - каждая часть представлена FRID</param>
        /// <param name="vRIDs">Список компонентов линейного объекта - null</param>
        public void GetPartLineWithoutVE(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            // Same narrowing as in GetPartLine; any other geometry type adds nothing, so fRIDs can
            // come back empty.
            if (geometry is GeometryCollection geometryCollection)
                geometry = new MultiLineString(geometryCollection.OfType<LineString>().ToArray());

            fRIDs = new List<FRID>();
            // vRIDs is always null here, so callers must not treat it as an empty list.
            vRIDs = null;

            // Вся геометрия соответствует fRID геометрии (нет разбиения)            
            if (geometry is MultiLineString multiLineString)
            {                
                foreach (var g in multiLineString)                               
                    fRIDs.Add(fRID.CloneForXml(g.Centroid.Coordinate));                                
            }
            else if (geometry is LineString)
            {                
                fRIDs.Add(fRID.CloneForXml(geometry.Centroid.Coordinate));                
            }            
        }

        public void GetPartPoint(FRID fRID, Geometry geometry, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            // Контроль типа объекта геометрии
            if (fRID.PRIM != PRIM.L)
                throw new NotImplementedException();

            if (geometry is not Point && geometry is not MultiPoint)
                throw new NotImplementedException();

            // fFRIDs будет, частично, содержать те node_vrid которых не обнаружилось в 
            // геометрии объекта (вероятно данные битые - не стыкуются node-ы)
            fRIDs = new List<FRID>();
            // Each coordinate goes to exactly one list: vRIDs when it matches a node, fRIDs when
            // it does not.
            vRIDs = new List<VRID>();

            // Извлечь все координаты составного множества или отдельной точки
            List<Coordinate> coors = new();

            if (geometry is Point point)
                coors.Add(point.Coordinate);
            else if (geometry is MultiPoint multiPoint)                
                coors.AddRange(multiPoint.Coordinates);
            
            var nodes = fRID.GetNodes();

            foreach (var coor in coors)
            {
                // Only valid point nodes count, and the match is exact coordinate equality with no
                // tolerance; the first node found wins if several sit at the same place.
                VRID node = nodes.FirstOrDefault(v => (v.Geometry?.IsValid ?? false) && v.Geometry is Point p && p.Coordinate.Equals(coor));
                if (node != null)
                {
                    // Компонента совпала (нашлась) в списке узлов
                    vRIDs.Add(node);
                }
                else
                {
                    // Линейный компонент фрагментированного линейного объекта построен на точечных компонентах (VE)
                    // Для составного точечного объекта - точка может быть найдена в другой компоненте линейного объекта
                    fRIDs.Add(fRID.CloneForXml(coor));
                }
            }            
        }

        public bool IsEqualsLine(FRID line, FRID fRID, out List<FRID>? fRIDs, out List<VRID>? vRIDs)
        {
            // Both outputs stay null on every false return, and vRIDs also stays null on true
            // unless there is exactly one edge.
            fRIDs = null;
            vRIDs = null;

            if (line.PRIM != PRIM.L)
                throw new NotImplementedException();

            // Только так можно объединиить линейные объекты в компоненте если нет промежуточных вершин
            if (fRID.PRIM != PRIM.L)
                return false;

            if (line.Geometry == null || !line.Geometry.IsValid)
                throw new NotImplementedException();

            if (fRID.Geometry == null || !fRID.Geometry.IsValid)
                throw new NotImplementedException();

            // Equals here is topological equality, so lines with reversed or split vertices can
            // still match.
            if (line.Geometry.Equals(fRID.Geometry))
            {
                fRIDs = new List<FRID> { line, fRID };
                
                List<VRID> edges = fRID.GetEdges();
                // One edge is handed back only when the match is unambiguous; with several edges,
                // or none, vRIDs stays null.
                if (edges != null && edges.Count == 1)
                    vRIDs = new List<VRID> { edges[0] };

                return true;
            }

            return false;
        }
    }
}
