/*
 * Reports a recommended track that meets ground or objects with WATLEV 1 or 2. Check gathers two
 * candidate lists from the whole tree: objects whose WATLEV is 1 or 2, and LNDARE, PONTON, HULKES
 * or FLODOC features drawn as areas or lines, each kept only with valid geometry. It then runs
 * NetTopologySuite predicates, chosen by the track's own primitive, against every candidate and
 * collects the FRID of each one that interacts. A non-empty collection becomes one
 * RectrcNotNavigable error; point tracks enter neither branch and return null.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using NetTopologySuite.IO;
using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.RECTRC;

namespace S57Lib.S57CheckedAttribute.RECTRC
{
    using S57Lib.S57Objects;
    public class RectrcNotNavigableAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // The cast throws InvalidCastException for anything but a RECTRC, so this check
            // belongs on that class only; invalid or missing geometry gives no error rather than
            // reaching the predicates below.
            if (((S57Objects.RECTRC)s57Object).FRID.Geometry?.IsValid != true)
            {
                return null;
            }


            // Filtering on IWatlev before the cast lets any object class with that interface take
            // part; points are kept here, unlike in the ground list.
            var relationsNav = s57Object.FRID.S57Tree.S57Objects.Where(s => s is IWatlev).Where(s => ((IWatlev)s).WATLEV == 1 || ((IWatlev)s).WATLEV == 2).Where(s => s.FRID.Geometry?.IsValid == true).ToList();
            // Only area and line ground features are kept, so the point branches further down can
            // match WATLEV objects only.
            var relationsNavGround = s57Object.FRID.S57Tree.S57Objects.Where(s => s is LNDARE || s is PONTON || s is HULKES || s is FLODOC).Where(s => s.FRID.PRIM == PRIM.A || s.FRID.PRIM == PRIM.L).Where(s => s.FRID.Geometry?.IsValid == true).ToList();

            // The continue after every Add keeps each candidate to one entry per loop, but an
            // object present in both lists is added once for each.
            var objsInteract = new List<Object.Feature.FRID>();

            // For an area track, an area candidate counts when the track lies inside it, partly
            // overlaps it or encloses it; two areas that share only a boundary pass none of these
            // tests.
            if(s57Object.FRID.PRIM == PRIM.A)
            {
                foreach (var rel in relationsNavGround)
                {
                    if (rel.FRID.PRIM == PRIM.A)
                    {
                        if (s57Object.FRID.Geometry.Within(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Overlaps(rel.FRID.Geometry) || s57Object.FRID.Geometry.Contains(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }                   

                    if (rel.FRID.PRIM == PRIM.L)
                    {
                        if (s57Object.FRID.Geometry.Within(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        // A line candidate counts against an area track when it crosses it,
                        // running partly inside and partly outside the track polygon.
                        if (s57Object.FRID.Geometry.Crosses(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }
                }

                // The same tests run over the WATLEV candidates, which may also be points.
                foreach (var rel in relationsNav)
                {
                    if (rel.FRID.PRIM == PRIM.A)
                    {
                        if (s57Object.FRID.Geometry.Within(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Overlaps(rel.FRID.Geometry) || s57Object.FRID.Geometry.Contains(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }


                    if (rel.FRID.PRIM == PRIM.L)
                    {
                        if (s57Object.FRID.Geometry.Within(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Crosses(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }

                    // A point counts when it lies in the interior of the track area; a point
                    // exactly on the track's boundary is not contained.
                    if (rel.FRID.PRIM == PRIM.P)
                    {
                        if (s57Object.FRID.Geometry.Contains(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }
                }
            }

            // Line tracks test every line relation; an area counts when the track lies inside it
            // or crosses it.
            if (s57Object.FRID.PRIM == PRIM.L)
            {
                foreach (var rel in relationsNavGround)
                {
                    if (rel.FRID.PRIM == PRIM.A)
                    {
                        if (s57Object.FRID.Geometry.Within(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Crosses(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }

                    // Against line candidates any shared linear stretch counts: lying inside the
                    // other line, containing it, sharing part of it (Overlaps), or crossing it at
                    // an interior point.
                    if (rel.FRID.PRIM == PRIM.L)
                    {
                        if (s57Object.FRID.Geometry.Within(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Contains(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Overlaps(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Crosses(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }


                   
                }

                
                // The WATLEV loop repeats the ground tests and adds point candidates.
                foreach (var rel in relationsNav)
                {
                    if (rel.FRID.PRIM == PRIM.A)
                    {
                        if (s57Object.FRID.Geometry.Within(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Crosses(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }


                    if (rel.FRID.PRIM == PRIM.L)
                    {
                        if (s57Object.FRID.Geometry.Within(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                        if (s57Object.FRID.Geometry.Contains(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Overlaps(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }

                        if (s57Object.FRID.Geometry.Crosses(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }

                    // A point counts when it lies on the track's interior; for an open line its
                    // two end points form the boundary, so a point sitting on an end does not
                    // match.
                    if (rel.FRID.PRIM == PRIM.P)
                    {
                        if (s57Object.FRID.Geometry.Contains(rel.FRID.Geometry))
                        {
                            objsInteract.Add(rel.FRID);
                            continue;
                        }
                    }
                }
            }

            // Every interacting feature goes into one error, with the track's FRID as its main
            // reference.
            if (objsInteract.Count > 0)
            {
                return new RectrcNotNavigable { FRID =  s57Object.FRID, FRIDRelatedObjects = objsInteract };
            }

            return null;
        }
    }
}
