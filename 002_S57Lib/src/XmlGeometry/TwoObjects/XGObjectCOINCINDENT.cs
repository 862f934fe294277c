/*
 * Checks one feature record against another. IXGTwoObjects.Operation rejects pairs where either
 * record lacks a valid geometry, then calls the subclass Op. The coincidence check here handles
 * only line–line pairs, reporting the second line together with either the edges of the first line
 * or the parts it shares with the second.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using GeometryCollection = NetTopologySuite.Geometries.GeometryCollection;

namespace S57Lib.XmlGeometry.TwoObjects
{
    public abstract class IXGTwoObjects
    {
        public bool Operation(FRID fRID, FRID fRID2, out List<FRID> fRIDRelated, out List<VRID> vRIDRelated)
        {
            fRIDRelated = null;
            vRIDRelated = null;
            // A missing geometry counts as invalid through the ?? false fallback, so a null
            // geometry never reaches Op.
            if (!(fRID.Geometry?.IsValid ?? false) || !(fRID2.Geometry?.IsValid ?? false)) return false;
            return Op(fRID, fRID2, out fRIDRelated, out vRIDRelated);
        }

        protected abstract bool Op(FRID fRID, FRID fRID2, out List<FRID> fRIDRelated, out List<VRID> vRIDRelated);
    }

    class XGObjectCOINCINDENT : IXGTwoObjects
    {
        /// <summary>
        /// Only a pair of lines reaches LineLine; every other PRIM combination returns false with
        /// both outputs null.
        /// </summary>
        protected override bool Op(FRID fRID, FRID fRID2, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            fRIDs = null;
            vRIDs = null;
            if (fRID.PRIM == PRIM.L && fRID2.PRIM == PRIM.L)
            {//линия на линии
             if (LineLine(fRID, fRID2, out fRIDs, out vRIDs))
                    return true;

            }
            else
            {
                if (fRID.PRIM == PRIM.L && fRID2.PRIM == PRIM.A)
                {//линия на область

                    return false;

                }
                else
                {
                    if (fRID.PRIM == PRIM.A && fRID2.PRIM == PRIM.L)
                    {//область на линии

                        return false;

                    }
                    else
                    {
                        if (fRID.PRIM == PRIM.A)
                        {
                            if (fRID2.PRIM == PRIM.A)
                            {
                                return false;
                                
                            }
                        }
                    }

                }
            }
            return false;

        }

        /// <summary>
        /// Линия совпадает или находится в другой линии. Линия, которая находится в другом линии, исключается.
        /// Линия пересекается с другой линий, вычисляется выходящая часть. Которая представляется частью первой линии.
        /// </summary>
        private bool LineLine(FRID line, FRID line2, out List<FRID> fRIDs, out List<VRID> vRIDs)
        {
            fRIDs = null;
            vRIDs = null;

            // This test comes first because equal lines also satisfy Contains; in the other order,
            // an identical pair would take the intersection path instead of reporting whole edges.
            if (line.Geometry.Equals(line2.Geometry) || (line.Geometry.Within(line2.Geometry)))
            {
                fRIDs = new List<FRID> { line2 };

                // Both whole records are reported: line2 as the related feature, plus the edges
                // that Geomery.Edge.GetEdges returns for the first line.
                var vRID = Geomery.Edge.GetEdges(line);
                vRIDs = vRID;
                return true;
            }

            if (line.Geometry.Overlaps(line2.Geometry) || (line.Geometry.Contains(line2.Geometry)))
            {
                // For A (0,0)-(10,0) and B (5,0)-(15,0), Overlaps holds and the intersection is
                // the single LineString (5,0)-(10,0), which is passed on unchanged.
                var intersect = line.Geometry.Intersection(line2.Geometry);
                
                if(intersect is GeometryCollection collection)
                {
                    // MultiLineString derives from GeometryCollection, so every collection result
                    // is rebuilt to keep only its LineString members, and isolated touching points
                    // are dropped.
                    intersect=new MultiLineString(collection.OfType<LineString>().ToArray());
                }
                
                var xml = new GeometryPartOfLine();
                xml.GetPartLine(line, intersect, out fRIDs, out vRIDs);
                // line2 is appended after the parts of the first line, so it is the last entry.
                fRIDs.Add(line2);
                return true;
            }

            return false;
        }
    }
}
