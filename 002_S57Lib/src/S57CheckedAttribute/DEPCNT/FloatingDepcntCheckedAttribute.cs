/*
 * Flags a DEPCNT with a known VALDCO when an edge not shared with any group 1 object runs through
 * a group 1 DEPARE or DRGARE whose depth range excludes that value. The contour's VE edges are
 * first filtered down to unshared segments, and each segment is then intersected with the
 * qualifying areas. Each hit adds intersection centroids, the area and a code of 74 or 75 to one
 * FloatingDepcnt error. That error is returned only if at least one code was recorded.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.DEPCNT;
using S57Lib.S57Objects;
using Attr = S57Lib.S57Attribute.Attr;

namespace S57Lib.S57CheckedAttribute.DEPCNT
{
    /// <summary>
    /// A check to ensure that a depth contour is correctly placed
    /// </summary>
    public class FloatingDepcntCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Checks that a depth contour does not float
        /// </summary>
        /// <param name="s57Object">Acceptable object types for this object check: DEPCNT</param>
        /// <returns>An error if a DEPCNT segment not shared with group 1 objects intersects a DEPARE/DRGARE whose depth range does not contain the contour value.</returns>
        internal override Errors.Error Check(S57Object s57Object)
        {
            // A contour marked as lying on a boundary is not checked at all.
            if (s57Object is S57Objects.DEPCNT depcnt)
                if (depcnt.IsLocatedOnBoundary)
                    return null;

            // The error is built up front and filled as matches are found. Its lists start empty
            // so later steps can append to them without checks.
            FloatingDepcnt error = new()
            {
                S57Object = s57Object,
                RelatedObjects = new List<S57Object>(),
                VRIDRelatedObjects = new List<VRID>()
            };

            S57Objects.DEPCNT depthContour = (S57Objects.DEPCNT)s57Object;

            //No need to check DEPCNTs that don't have VALDCO, such as those with DRVAL1/VALDCO that are joining depth area/range boundary
            if (!depthContour.Attributes.HasKnown(Attr.VALDCO))
                return null;

            if (s57Object.FRID.FSPTS == null) return null;

            if (s57Object.FRID.Geometry == null) return null;
            if (!s57Object.FRID.Geometry.IsValid) return null;

            //All of the VRIDs
            List<NAME> depthContourVeNames = s57Object.FRID.FSPTS
                .Where(f => f.NAME.RCNM == RCNM.VE)
                .Select(f => f.NAME)
                .ToList();

            // Collects the contour's edges that no group 1 object lists in its own FSPTS. An edge
            // name missing from the tree's VRIDS is dropped.
            List<VRID> dcSegments = new();

            //Find possible depth contour/coastline segments
            foreach (var edge in depthContourVeNames)
            {
                //Depth contour segment exists in group 1
                var linesInGrup1 = s57Object.FRID.S57Tree.S57Objects
                    .Cast<S57Object>()
                    .Where(s => s.IsGroup1())
                    .Where(s => s.FRID.GRUP == 1)
                    .Where(s => s.FRID.FSPTS != null)
                    .Where(s => s.FRID.FSPTS
                        .Where(f => f.NAME.RCNM == RCNM.VE)
                        .Select(f => f.NAME)
                        .Contains(edge));

                // An edge shared with any group 1 object whose GRUP is 1 is skipped.
                if (linesInGrup1.Count() > 0)
                    continue;

                if (s57Object.FRID.S57Tree.VRIDS.ContainsKey(edge))
                {
                    VRID vrid = s57Object.FRID.S57Tree.VRIDS[edge];
                    dcSegments.Add(vrid);
                }
            }

            // If every edge is shared, no error is produced.
            if (dcSegments.Count() == 0)
                return null;

            foreach (VRID segment in dcSegments)
            {
                //Depth area constraints
                foreach (var objClass in new int[] { 74, 75 })
                {
                    IEnumerable<S57Object> relatedDepAreObjects = null;
                    // Code 74 selects DEPARE areas with both DRVAL1 and DRVAL2 known and VALDCO
                    // outside that range. Code 75 selects DRGARE areas with VALDCO below DRVAL1.
                    // Example: VALDCO 10 matches a DEPARE of 0 to 5 and a DRGARE with DRVAL1 12.
                    // It does not match a DEPARE of 5 to 10, because both bounds count as inside.
                    if (objClass == 74)
                        relatedDepAreObjects = s57Object.FRID.S57Tree.S57Objects
                            .Cast<S57Object>()
                            .Where(s => s is S57Objects.DEPARE depare &&
                                depare.FRID.GRUP == 1 &&
                                depare.Attributes.HasKnown(Attr.DRVAL1) &&
                                depare.Attributes.HasKnown(Attr.DRVAL2) &&
                                (depthContour.VALDCO < depare.DRVAL1 || depthContour.VALDCO > depare.DRVAL2));
                    else
                        relatedDepAreObjects = s57Object.FRID.S57Tree.S57Objects
                            .Cast<S57Object>()
                            .Where(s => s is S57Objects.DRGARE drgare &&
                                drgare.FRID.GRUP == 1 &&
                                drgare.Attributes.HasKnown(Attr.DRVAL1) &&
                                depthContour.VALDCO < drgare.DRVAL1);

                    foreach (S57Object relatedDepAreObject in relatedDepAreObjects)
                    {
                        if (relatedDepAreObject.FRID.Geometry == null) continue;
                        if (!relatedDepAreObject.FRID.Geometry.IsValid) continue;

                        // The single edge is intersected, not the whole contour, so each location
                        // stays tied to an unshared segment.
                        Geometry intersection = segment.Geometry.Intersection(relatedDepAreObject.FRID.Geometry);

                        if (!intersection.IsEmpty)
                        {
                            // A multi-part intersection yields one location per part, taken at
                            // that part's centroid.
                            for (int i = 0; i < intersection.NumGeometries; i++)
                            {
                                if (i == 0)
                                {
                                    // Every matching segment and area pair rewrites the primary
                                    // FRID, so the value left is from the last match found.
                                    error.FRID = s57Object.FRID.CloneForXml(intersection.GetGeometryN(0).Centroid.Coordinate);
                                }
                                else
                                {
                                    if (error.FRIDRelatedObjects == null) error.FRIDRelatedObjects = new();
                                    // Further parts become extra FRID locations; the list is
                                    // created on first use.
                                    error.FRIDRelatedObjects.Add(s57Object.FRID.CloneForXml(intersection.GetGeometryN(i).Centroid.Coordinate));
                                }
                            }

                            // Segments are attached as VRIDs only when some edges were shared, so
                            // that the flagged part is a subset of the contour. All unshared
                            // segments are added again on every matching pair.
                            if (dcSegments.Count() != depthContourVeNames.Count())
                            {
                                foreach (VRID relatedSegment in dcSegments)
                                {
                                    error.VRIDRelatedObjects.Add(relatedSegment);
                                }
                            }

                            error.RelatedObjects.Add(relatedDepAreObject);
                            // One code is recorded per matching pair, so the same code can appear
                            // more than once.
                            error.ErrorNumbers.Add(objClass);
                        }
                    }
                }
            }

            // An empty code list means no segment crossed a conflicting area.
            if (error.ErrorNumbers.Count == 0)
                return null;

            return error;
        }
    }
}
