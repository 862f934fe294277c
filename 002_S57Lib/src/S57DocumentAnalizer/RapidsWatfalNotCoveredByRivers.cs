/*
 * Checks that each rapids or waterfall feature with a valid geometry lies within river features,
 * and records an error for each one that does not. River areas and river lines are first merged
 * into one geometry each. Each feature is then tested by its dimension: surfaces against areas
 * only, lines against areas and then lines, points against either. Where only part of a feature
 * falls outside, the error carries the uncovered pieces as FRIDs; otherwise it carries the whole
 * feature. The method always returns true and reports through S57Tree.Errors.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57DocumentAnalizer
{
    public class RapidsWatfalNotCoveredByRivers : DocumentAnalizer
    {
        public RapidsWatfalNotCoveredByRivers(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // Features whose geometry is null or invalid are left out here, so they are never
            // checked or reported.
            var rapidsWatfals = S57Tree.S57Objects.Where(s => s is RAPIDS || s is WATFAL).Where(g => g.FRID.Geometry?.IsValid == true).ToList();

            var areaRivers = S57Tree.S57Objects.Where(s => s is RIVERS).Where(s => s.FRID.PRIM == PRIM.A).Select(s => s.FRID.Geometry).Where(g => g?.IsValid == true).ToList();
            var lineRivers = S57Tree.S57Objects.Where(s => s is RIVERS).Where(s => s.FRID.PRIM == PRIM.L).Select(s => s.FRID.Geometry).Where(g => g?.IsValid == true).ToList();


            // Each union is checked for null and validity before use below, and a missing or
            // invalid union counts as covering nothing.
            var unAreaRivers = new NetTopologySuite.Operation.Union.UnaryUnionOp(areaRivers).Union();
            var unLineRivers = new NetTopologySuite.Operation.Union.UnaryUnionOp(lineRivers).Union();

            foreach ( var rapidWatfall in rapidsWatfals)
            {
                if (rapidWatfall.FRID.Geometry.Dimension == NetTopologySuite.Geometries.Dimension.Surface)
                {
                    // Without a usable area union, every surface feature is reported whole,
                    // because river lines are never used for surfaces.
                    if (unAreaRivers != null && unAreaRivers.IsValid)
                    {
                        if (!rapidWatfall.FRID.Geometry.CoveredBy(unAreaRivers))
                        {
                            // Overlaps is false when the shapes are disjoint, only touch, or the
                            // feature contains the whole river union, and those cases report the
                            // whole feature. Only a partial overlap is split into its uncovered
                            // parts.
                            if (rapidWatfall.FRID.Geometry.Overlaps(unAreaRivers))
                            {
                                var difference = rapidWatfall.FRID.Geometry.Difference(unAreaRivers);
                                var geometryPart = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();
                                geometryPart.GetPartArea(rapidWatfall.FRID, difference, out var frids, out _);
                                S57Tree.Errors.Add(new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByRivers() { FRIDS = new System.Tuple<FRID, System.Collections.Generic.List<FRID>>(rapidWatfall.FRID, frids) });

                            }
                            else
                            {
                                S57Tree.Errors.Add(new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByRivers() { FRID = rapidWatfall.FRID });
                            }
                        }
                    }
                    else
                    {
                        S57Tree.Errors.Add(new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByRivers() { FRID = rapidWatfall.FRID });
                    }
                } 
                else  if (rapidWatfall.FRID.Geometry.Dimension == NetTopologySuite.Geometries.Dimension.Curve)
                {
                    // diff starts as the whole line and shrinks as river parts are subtracted from
                    // it. A line fully covered by either union is skipped by continue.
                    var diff = rapidWatfall.FRID.Geometry.Copy();
                    
                    if (unAreaRivers != null && unAreaRivers.IsValid)
                    {
                        if (rapidWatfall.FRID.Geometry.CoveredBy(unAreaRivers)) continue;
                        else if (rapidWatfall.FRID.Geometry.Intersects(unAreaRivers)
                             && rapidWatfall.FRID.Geometry.Intersection(unAreaRivers).Dimension == NetTopologySuite.Geometries.Dimension.Curve)
                        {
                            diff =  rapidWatfall.FRID.Geometry.Difference(unAreaRivers);
                        }                        
                    }
                    if (unLineRivers != null && unLineRivers.IsValid)
                    {
                        if (rapidWatfall.FRID.Geometry.CoveredBy(unLineRivers)) continue;
                        else if (rapidWatfall.FRID.Geometry.Overlaps(unLineRivers))
                        {
                            // Line rivers are subtracted from what the area step left, so a line
                            // lying partly in an area and partly along a river line can end with
                            // an empty diff and no error.
                            diff = diff.Difference(unLineRivers);
                        }
                    }

                    if (!diff.IsEmpty)
                    {
                        // An unchanged diff means no river removed anything, so the whole feature
                        // is reported. Otherwise the leftover geometry is split into FRIDs by
                        // GetPartLineWithoutVE.
                        if (rapidWatfall.FRID.Geometry.Equals(diff))
                        {
                            S57Tree.Errors.Add(new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByRivers() { FRID = rapidWatfall.FRID });

                        }
                        else
                        {
                            var geometryPart = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine();
                            geometryPart.GetPartLineWithoutVE(rapidWatfall.FRID, diff, out var frids, out _);
                            S57Tree.Errors.Add(new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByRivers() { FRIDS = new System.Tuple<FRID, System.Collections.Generic.List<FRID>>(rapidWatfall.FRID, frids) });

                        }
                    }

                }
                else if (rapidWatfall.FRID.Geometry.Dimension == NetTopologySuite.Geometries.Dimension.Point)
                {
                    // A point passes if either usable union covers it.
                    if ((unAreaRivers == null || !unAreaRivers.IsValid || !rapidWatfall.FRID.Geometry.CoveredBy(unAreaRivers))
                        && (unLineRivers == null || !unLineRivers.IsValid || !rapidWatfall.FRID.Geometry.CoveredBy(unLineRivers)))
                    {
                        S57Tree.Errors.Add(new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByRivers() { FRID = rapidWatfall.FRID });
                    }
                }
            }

            return true;
        }
    }
}
