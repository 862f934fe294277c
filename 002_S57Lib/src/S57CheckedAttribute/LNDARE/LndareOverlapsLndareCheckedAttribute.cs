/*
 * Checks a point or line LNDARE against every other valid LNDARE in the same tree and returns an
 * error for the first conflict found. A point is reported when an area LNDARE covers it and no
 * single water area on land covers it. A line is reported when it is covered by, crosses or
 * overlaps another LNDARE and their intersection is still non-empty after all water areas are cut
 * out. SubtractWaters and IsCoveredByWater apply those water areas.
 */
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LNDARE;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using NetTopologySuite.Geometries;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

// =============================================================================
//
// A point LNDARE must not lie on an area LNDARE, and a line LNDARE must not
// overlap, cross or be covered by another LNDARE, unless the shared part is
// covered by water areas on land (CANALS, DOCARE, LAKARE, LOKBSN, RIVERS).
// ============================================================================

namespace S57Lib.S57CheckedAttribute.LNDARE
{
    /// <summary>
    /// Implementation of LndareOverlapsLndareChecked
    /// </summary>
    public class LndareOverlapsLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        #region Methods

        /// <summary>
        /// Override of Check
        /// </summary>
        /// <param name="s57Object">The s57Object to check</param>
        /// <returns>An Error instance if an error was detected; otherwise 
        /// null</returns>
        internal override Error? Check(S57Object s57Object)
        {
            // Check coreCheck_LNDARE_Overlaps_LNDARE
            if (s57Object is S57Objects.LNDARE)
            {
                if (s57Object.FRID.PRIM != PRIM.P && s57Object.FRID.PRIM != PRIM.L)
                {   return null;   }

                if (s57Object.FRID.Geometry?.IsValid ?? false)
                {
                    // Water areas are gathered once per call: area CANALS, DOCARE, LAKARE, LOKBSN
                    // and RIVERS with valid geometry. They can only excuse a conflict, never
                    // create one.
                    List<Geometry> watersOnLand = s57Object.FRID.S57Tree.S57Objects
                                    .Where(s => s is (S57Objects.CANALS or S57Objects.DOCARE or S57Objects.LAKARE or S57Objects.LOKBSN or S57Objects.RIVERS))
                                    .Where(s => s.FRID.PRIM == PRIM.A)
                                    .Select(s => s.FRID.Geometry)
                                    .Where(g => g?.IsValid ?? false)
                                    .ToList();

                    // Reference comparison excludes the object itself. Other LNDAREs of every
                    // primitive are kept, but a point is tested only against areas.
                    List<S57Object> otherLndares =
                        s57Object.FRID.S57Tree.S57Objects
                            .Where(s => (s is S57Objects.LNDARE) && (s != s57Object))
                            .Where(s => s.FRID.Geometry?.IsValid ?? false)
                            .ToList();

                    // p => a
                    if (s57Object.FRID.PRIM == PRIM.P)
                    {
                        foreach (S57Object obj in otherLndares.Where(s => s.FRID.PRIM == PRIM.A))
                        {
                            // The point must lie inside one water area as a whole; being covered
                            // only by the union of two touching water areas does not excuse it.
                            if (s57Object.FRID.Geometry.CoveredBy(obj.FRID.Geometry) && !IsCoveredByWater(s57Object.FRID.Geometry, watersOnLand))
                            {
                                return new LndareOverlapsLndare()
                                {
                                    S57Object = s57Object,
                                    RelatedObjects = new List<S57Object>() { obj }
                                };
                            }
                        }
                    }
                    // l => a // l => l
                    else
                    {
                        foreach (S57Object obj in otherLndares)
                        {
                            // CoveredBy catches a line lying entirely on another LNDARE, Crosses
                            // catches a line passing through one, and Overlaps catches a line
                            // sharing only a stretch with another line.
                            if (s57Object.FRID.Geometry.CoveredBy(obj.FRID.Geometry) ||
                                s57Object.FRID.Geometry.Crosses(obj.FRID.Geometry) ||
                                s57Object.FRID.Geometry.Overlaps(obj.FRID.Geometry))
                            {
                                // Example: a line shares 100 m with an area LNDARE, and 40 m of
                                // that lies inside a RIVERS area. The remaining 60 m is reported.
                                // If the river covers all 100 m the result is empty, and the
                                // search moves on to the next LNDARE.
                                Geometry geometryIntersect = SubtractWaters(s57Object.FRID.Geometry.Intersection(obj.FRID.Geometry), watersOnLand);

                                if (!geometryIntersect.IsEmpty)
                                {
                                    List<FRID> fridsIntersect = new List<FRID>();
                                    List<VRID> vridsIntersect = new List<VRID>();
                                    // GetPartLine resolves the remaining intersection into feature
                                    // and vector records of this line. The other LNDARE's FRID is
                                    // then appended so that both sides appear in the error.
                                    new GeometryPartOfLine().GetPartLine(
                                        s57Object.FRID, geometryIntersect,
                                        out fridsIntersect, out vridsIntersect
                                        );

                                    fridsIntersect.Add(obj.FRID);

                                    // When the conflict spans the whole line, the vector records
                                    // are dropped, with two exceptions: the line is exactly the
                                    // boundary of an area counterpart, or it equals a line
                                    // counterpart.
                                    if (geometryIntersect.Equals(s57Object.FRID.Geometry))
                                    {
                                        bool clearVrids = true;
                                        // Only a single Polygon is tested; an area held as any
                                        // other geometry type leaves clearVrids true.
                                        if (obj.FRID.PRIM == PRIM.A && obj.FRID.Geometry is Polygon poly)
                                        {
                                            if (poly.Boundary.Equals(s57Object.FRID.Geometry))
                                                {
                                                clearVrids = false;
                                            }
                                        }

                                        if((obj.FRID.PRIM == PRIM.L && obj.FRID.Geometry.Equals(s57Object.FRID.Geometry)) )
                                        {
                                            clearVrids = false;
                                        }
                                        
                                        if (clearVrids)
                                        {
                                            vridsIntersect.Clear();
                                        }
                                    }

                                    
                                    return new LndareOverlapsLndare()
                                    {
                                        FRIDS = new(s57Object.FRID, fridsIntersect),
                                        VRIDRelatedObjects = vridsIntersect.Count > 0 ? vridsIntersect : null,
                                    };
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Removes each water area in turn. With no waters the input comes back unchanged, and the
        /// result can be empty.
        /// </summary>
        private static Geometry SubtractWaters(Geometry geometry, List<Geometry> watersOnLand)
        {
            foreach (Geometry water in watersOnLand)
            {
                geometry = geometry.Difference(water);
            }
            return geometry;
        }
        /// <summary>
        /// Returns true at the first water area that covers the whole geometry. With no waters it
        /// returns false, so the point check then reports any covering area LNDARE.
        /// </summary>
        private static bool IsCoveredByWater(Geometry geometry, List<Geometry> watersOnLand)
        {
            foreach (Geometry water in watersOnLand)
            {
                if (geometry.CoveredBy(water))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
