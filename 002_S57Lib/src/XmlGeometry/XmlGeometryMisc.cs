/*
 * Collects, for one S-57 object, the related objects returned by its DEPARES() and DRGARES()
 * calls. It also builds feature-record clones for the parts of its geometry that lie in each of
 * them. Each source gets one pass, with the same within, overlaps and crosses tests applied to
 * every area.
 */
using S57Lib.Object.Feature;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfVRID;
using NetTopologySuite.Geometries;

namespace S57Lib.XmlGeometry
{
    public class XmlGeometryMisc
    {
        public static bool GetOverNavigableWaterFragments(S57Lib.S57Objects.S57Object s57Object, out List<FRID> fridRelatedObjects, out List<S57Lib.S57Objects.S57Object> relatedObjects)
        {
            fridRelatedObjects = null;
            relatedObjects = null;

            // An object with an invalid geometry returns false and leaves both outputs null; a
            // valid geometry leads to true even when both lists end up empty.
            if (!(s57Object?.FRID.Geometry?.IsValid ?? true)) return false;

            fridRelatedObjects = new List<FRID>();
            relatedObjects = new List<S57Lib.S57Objects.S57Object>();

            // A null result from DEPARES() skips this source entirely.
            if (s57Object.DEPARES() != null)
            {
                foreach (var depare in s57Object.DEPARES())
                {
                    // An object lying within the area adds no fragments, but the area is still
                    // recorded in relatedObjects.
                    if (!s57Object.FRID.Geometry.Within(depare.FRID.Geometry))
                    {
                        if (s57Object.FRID.Geometry.Overlaps(depare.FRID.Geometry))
                        {    
                            // On area overlap, GetPartArea turns the intersection into one clone
                            // of the object's feature record per polygon part, placed at that
                            // part's centroid.
                            var geometry = s57Object.FRID.Geometry.Intersection(depare.FRID.Geometry);
                            var area = new GeometryPartOfArea();
                            area.GetPartArea(s57Object.FRID,geometry,out var fridArea, out List<S57Lib.Object.Spatial.VRID> vRIDs );
                            fridRelatedObjects.AddRange(fridArea);
                        }
                        else
                        {
                            if (s57Object.FRID.Geometry.Crosses(depare.FRID.Geometry))
                            {

                                // On crossing, GetPartLineWithoutVE splits the intersection into
                                // line fragments; its vector output is discarded.
                                var geometry = s57Object.FRID.Geometry.Intersection(depare.FRID.Geometry);
                                var lines=new XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine();
                                lines.GetPartLineWithoutVE(s57Object.FRID, geometry, out var fridLines,out var vRIDs);
                                fridRelatedObjects.AddRange(fridLines);
                        
                            }
                            else
                            {
                                // Reached when the area is neither containing, overlapping nor
                                // crossing, for example a disjoint or merely touching area, so it
                                // is not recorded at all.
                                continue;
                            }

                        }
                    
                    }
                    // Reached for the within, overlap and cross cases only.
                    relatedObjects.Add(depare);
                }
            }

            // DRGARES() areas go through the same three-way test and append to the same two lists,
            // after the DEPARES() results.
            if (s57Object.DRGARES() != null)
            {
                foreach (var drgare in s57Object.DRGARES())
                {
                    if (!s57Object.FRID.Geometry.Within(drgare.FRID.Geometry))
                    {
                        if (s57Object.FRID.Geometry.Overlaps(drgare.FRID.Geometry))
                        {
                            var geometry = s57Object.FRID.Geometry.Intersection(drgare.FRID.Geometry);
                            var area = new GeometryPartOfArea();
                            area.GetPartArea(s57Object.FRID, geometry, out var fridArea, out List<S57Lib.Object.Spatial.VRID> vRIDs);
                            fridRelatedObjects.AddRange(fridArea);
                        }
                        else
                        {
                            if (s57Object.FRID.Geometry.Crosses(drgare.FRID.Geometry))
                            {

                                var geometry = s57Object.FRID.Geometry.Intersection(drgare.FRID.Geometry);
                                var lines = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine();
                                lines.GetPartLineWithoutVE(s57Object.FRID, geometry, out var fridLines, out var vRIDs);
                                fridRelatedObjects.AddRange(fridLines);
                            }
                            else
                            {
                                continue;
                            }

                        }
                    }
                    relatedObjects.Add(drgare);
                }
            }

            return true;
        }

    }
}
