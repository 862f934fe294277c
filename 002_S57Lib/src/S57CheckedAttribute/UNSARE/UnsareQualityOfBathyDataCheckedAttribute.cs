/*
 * Checks an area feature against the DEPCNT, OBSTRN, UWTROC, WRECKS and SOUNDG objects that lie
 * inside it or cut into it. The area is first compared with the tree's combined M_QUALSGeometry:
 * full coverage returns null, and a partial overlap records FRIDs for the part outside. Each
 * candidate then contributes FRIDs, or VRIDs for crossing soundings, depending on whether it lies
 * within, overlaps or crosses the area.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57ObjectError.UNSARE;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute.UNSARE
{
    using S57Lib.S57Objects;
    public class UnsareQualityOfBathyDataCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override S57Lib.Errors.Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.PRIM != Object.Feature.PRIM.A|| !(s57Object.FRID.Geometry?.IsValid ?? false)) return null;
            List<S57Lib.Object.Feature.FRID> alreadyUsedFRIDs = new List<Object.Feature.FRID>();

            // If M_QUALSGeometry is null or invalid, this step is skipped and alreadyUsedFRIDs
            // stays empty.
            if (s57Object.FRID.S57Tree.M_QUALSGeometry?.IsValid ?? false)
            {
                if (s57Object.FRID.Geometry.CoveredBy(s57Object.FRID.S57Tree.M_QUALSGeometry)) return null;
                if (s57Object.FRID.Geometry.Overlaps(s57Object.FRID.S57Tree.M_QUALSGeometry))
                {
                    // Difference keeps the part of the area outside M_QUALSGeometry, and
                    // GeometryPartOfArea maps that part to FRIDs kept for the result.
                    Geometry geometryToChek = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.M_QUALSGeometry);
                    GeometryPartOfArea gpoa = new GeometryPartOfArea();
                    gpoa.GetPartArea(s57Object.FRID, geometryToChek, out List<S57Lib.Object.Feature.FRID> frids, out List<S57Lib.Object.Spatial.VRID> vrids);
                    alreadyUsedFRIDs.AddRange(frids);                    
                }                
            }

            var envelope = s57Object.FRID.Geometry.EnvelopeInternal;
            var listS57Objects = s57Object.FRID.S57Tree.S57Objects.Where(s=>s is S57Lib.S57Objects.DEPCNT || s is S57Lib.S57Objects.OBSTRN || s is S57Lib.S57Objects.UWTROC || s is S57Lib.S57Objects.WRECKS || s is S57Lib.S57Objects.SOUNDG).Where(s=>s.FRID.Geometry?.IsValid??false).ToList();
            List<S57Lib.Object.Feature.FRID> freidsWarning = new List<Object.Feature.FRID>();
            List<S57Lib.Object.Spatial.VRID> vridsWarning = new List<Object.Spatial.VRID>();

            foreach (var objMukt in listS57Objects)
            {
                var envelopeObjMulti = objMukt.FRID.Geometry.EnvelopeInternal;
                // Disjoint bounding boxes skip the costlier predicates. For example, an area with
                // MaxX 10 and a candidate with MinX 12 are not compared further.
                bool noIntersectsEnvelope = envelope.MaxX < envelopeObjMulti.MinX || envelope.MaxY < envelopeObjMulti.MinY || envelope.MinX > envelopeObjMulti.MaxX || envelope.MinY > envelopeObjMulti.MaxY;
                if (noIntersectsEnvelope) continue;

                // An object wholly inside the area adds only its own FRID. Overlap and crossing
                // are tested only for objects that are partly outside.
                if(objMukt.FRID.Geometry.Within(s57Object.FRID.Geometry))                
                    freidsWarning.Add(objMukt.FRID);                
                else if (s57Object.FRID.Geometry.Overlaps(objMukt.FRID.Geometry))
                {
                    // Overlaps holds only between geometries of the same dimension, so this branch
                    // serves area candidates and adds the area-part FRIDs plus the candidate's
                    // FRID.
                    Geometry geometryToChek = s57Object.FRID.Geometry.Intersection(objMukt.FRID.Geometry);
                    GeometryPartOfArea gpoa = new GeometryPartOfArea();
                    gpoa.GetPartArea(s57Object.FRID, geometryToChek, out List<S57Lib.Object.Feature.FRID> frids, out List<S57Lib.Object.Spatial.VRID> vrids);
                    freidsWarning.AddRange(frids);
                    freidsWarning.Add(objMukt.FRID);
                }
                else if (s57Object.FRID.Geometry.Crosses(objMukt.FRID.Geometry))
                {
                    Geometry geometryToChek = s57Object.FRID.Geometry.Intersection(objMukt.FRID.Geometry);
                    if (objMukt is SOUNDG)
                    {

                          GeometryPartOfMultiPoint gpom = new GeometryPartOfMultiPoint();
                        // For a sounding, only the VRIDs of the part inside the area are kept,
                        // looked up through the sounding's own FRID.
                        gpom.GetPartPoint(objMukt.FRID, geometryToChek, out List<S57Lib.Object.Feature.FRID> frids, out List<S57Lib.Object.Spatial.VRID> vrids);
                        vridsWarning.AddRange(vrids);
                    }
                    else
                    {
                        if (geometryToChek.Dimension != Dimension.Curve)
                            throw new NotImplementedException();
                        GeometryPartOfArea gpoa = new GeometryPartOfArea();
                        // Other crossing objects add the area's FRIDs along the intersected line,
                        // then the candidate's FRID.
                        gpoa.GetPartLine(s57Object.FRID, geometryToChek, out List<S57Lib.Object.Feature.FRID> frids, out List<S57Lib.Object.Spatial.VRID> vrids);
                        freidsWarning.AddRange(frids);
                        freidsWarning.Add(objMukt.FRID);
                    }                    
                }                
            }
            // alreadyUsedFRIDs alone never produce an error. They are appended only when some
            // candidate contributed.
            if(freidsWarning.Count>0 || vridsWarning.Count > 0)
            {
                freidsWarning.AddRange(alreadyUsedFRIDs);
                if (freidsWarning.Count > 0)
                    return new UnsareQualityOfBathyData()
                    {
                        FRIDS = new Tuple<Object.Feature.FRID, List<S57Lib.Object.Feature.FRID>>(s57Object.FRID, freidsWarning),
                        VRIDRelatedObjects = vridsWarning.Count > 0 ? vridsWarning : null
                    };
                else if(vridsWarning.Count > 0)
                {
                    // This branch is reached only when no FRIDs exist at all. Each VRID's
                    // Coordinate is cleared, and the error names the area's FRID alone instead of
                    // a tuple.
                    foreach (var vrid in vridsWarning)
                    {
                        vrid.Coordinate = null;
                    }
                    return new UnsareQualityOfBathyData()
                    {
                        FRID = s57Object.FRID,
                        VRIDRelatedObjects = vridsWarning.Count > 0 ? vridsWarning : null
                    };
                }
            }
            return null;
        }
    }
}
