/*
 * For each group in S57Tree.FOIDRepeatDic it adds one DuplicateFoid error naming the first object
 * and the rest, then runs three checks on the same group through local functions that capture it.
 * FoidFeatureClassAttribute compares every pair with ClassAddAttrsEqual. DuplicateFoidGeom
 * compares only the first object with the later ones and flags a differing PRIM.
 * DuplicateFoidPoint does the same for point features of the same OBJL. The errors for a group are
 * added in that order, and Analize always returns true.
 */
using S57Lib.S57DocumentError;
using Object = S57Lib.Object;
using Attribute = S57Lib.S57Attribute;
using S57Lib.Object.Feature;
using S57Lib.S57Objects;
using NetTopologySuite.Geometries;
using System.Diagnostics.CodeAnalysis;
using S57Lib.Geomery;
using NetTopologySuite.Operation.Union;
using NetTopologySuite.Operation.Valid;
using NetTopologySuite;

namespace S57Lib.S57DocumentAnalizer
{
    public class DuplicateFoid : DocumentAnalizer
    {
        public DuplicateFoid(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            foreach (var s57Objects in S57Tree.FOIDRepeatDic.Values)
            {
                S57Tree.Errors.Add(new S57DocumentError.DuplicateFoid()
                {
                    S57Object = s57Objects[0],
                    RelatedObjects = s57Objects.Skip(1).ToList()
                });

                FoidFeatureClassAttribute();
                DuplicateFoidGeom();
                DuplicateFoidPoint();



                void FoidFeatureClassAttribute()
                {
                    for (int i = 0; i < s57Objects.Count; i++)
                    {
                        var relatedObjects = new List<S57Object>();
                        for (int j = i + 1; j < s57Objects.Count; j++)
                        {
                            // The condition is negated, so a later object is listed when
                            // ClassAddAttrsEqual finds it different from object i.
                            if (!S57Object.ClassAddAttrsEqual(s57Objects[i], s57Objects[j]))
                            {
                                relatedObjects.Add(s57Objects[j]);
                            }
                        }

                        // Each i with differing later objects gets its own error, so one group can
                        // produce several.
                        if (relatedObjects.Count > 0)
                        {
                            S57Tree.Errors.Add(new S57DocumentError.FoidFeatureClassAttribute()
                            {
                                S57Object = s57Objects[i],
                                RelatedObjects = relatedObjects
                            });
                        }
                    }
                }
                void DuplicateFoidGeom()
                {
                    var skip = new List<int> { };

                    // The loop runs only for i = 0, so the first object is the only reference.
                    for (int i = 0; i < 1; i++)
                    {
                        if (!skip.Contains(i))
                        {
                            // If the first object's geometry is missing or invalid, the whole
                            // group is skipped for this check.
                            if (s57Objects[i].FRID.Geometry?.IsValid ?? false)
                            {
                                var relatedObjects = new List<S57Object>();
                                for (int j = i + 1; j < s57Objects.Count; j++)
                                {
                                    // A later object counts only if its geometry is valid and its
                                    // PRIM differs from the first object's.
                                    if ((s57Objects[j].FRID.Geometry?.IsValid ?? false) && s57Objects[i].FRID.PRIM != s57Objects[j].FRID.PRIM)
                                    {
                                        relatedObjects.Add(s57Objects[j]);
                                    }
                                }

                                if (relatedObjects.Count > 0)
                                {
                                    S57Tree.Errors.Add(new S57DocumentError.DuplicateFoidGeom()
                                    {
                                        S57Object = s57Objects[i],
                                        RelatedObjects = relatedObjects
                                    });
                                }
                            }
                        }
                    }
                }
                void DuplicateFoidPoint()
                {
                    for (int i = 0; i < 1; i++)
                    {
                        if (s57Objects[i].FRID.Geometry?.IsValid ?? false)
                        {
                            var relatedObjects = new List<S57Object>();
                            for (int j = i + 1; j < s57Objects.Count; j++)
                            {
                                // Both geometries must be valid, both objects must share the OBJL,
                                // and both must have PRIM P.
                                if ((s57Objects[j].FRID.Geometry?.IsValid ?? false) &&
                                    s57Objects[i].FRID.OBJL == s57Objects[j].FRID.OBJL &&
                                    s57Objects[i].FRID.PRIM == PRIM.P &&
                                    s57Objects[j].FRID.PRIM == PRIM.P)
                                {

                                    // With both PRIM P, one Point geometry is enough to report the
                                    // pair.
                                    if (s57Objects[i].FRID.Geometry is Point || s57Objects[j].FRID.Geometry is Point)
                                    {
                                        relatedObjects.Add(s57Objects[j]);
                                    }
                                }
                            }

                            if (relatedObjects.Count > 0)
                            {
                                S57Tree.Errors.Add(new S57DocumentError.DuplicateFoidPoint()
                                {
                                    S57Object = s57Objects[i],
                                    RelatedObjects = relatedObjects
                                });
                            }
                        }
                    }
                }
            }

            return true;
        }
    }
}
