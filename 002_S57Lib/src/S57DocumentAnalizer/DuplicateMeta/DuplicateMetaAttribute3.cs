/*
 * Finds non-meta objects whose SOUACC duplicates that of an M_QUAL meta object covering them. A
 * pair is tested only when the values are equal or DepthAccuracy.EqualZoneFull holds. It then
 * needs either full coverage or, for SOUNDG, coverage of individual sounding points. Each object
 * with matches gets one error, listing the M_QUAL objects and, for soundings, the VRID records of
 * the points involved.
 */
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.DuplicateMeta;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DuplicateMeta;

public class DuplicateMetaAttribute3(S57Tree s57Tree) : DocumentAnalizer(s57Tree)
{
    public override bool Analize()
    {
        CheckAttribute(Attr.SOUACC);
        return true;
    }

    public void CheckAttribute(Attr attr)
    {
        //Таблица 9.15 Объекты, содержащие тег SOUACC (есть метаатрибут)
        var listS57Normal = S57Tree.S57Objects.Where(s => !s.IsMeta()).
            Where(s=>s.Attributes.Has(attr)).Where(s => s.FRID.Geometry?.IsValid == true).ToList();
        // The meta side is limited to M_QUAL objects that carry the attribute and have a valid
        // geometry.
        var listS57Meta = S57Tree.S57Objects.Where(s => s.IsMeta()).
            Where(s => s is M_QUAL && s.Attributes.Has(attr)).Where(s => s.FRID.Geometry?.IsValid == true).ToList();

        foreach (var s57normal in listS57Normal)
        {
            var relatedObjects = new List<S57Object>();
            // Gathers sounding-point VRID records across all M_QUAL matches for the current
            // object.
            var VRIDrelatedObjects = new List<VRID>();

            foreach (var s57meta in listS57Meta)
            {
                // Created anew for each M_QUAL, so the check at the bottom sees only this pair's
                // points.
                List<VRID> vRIDrelated = new List<VRID>();

                if (s57normal != s57meta &&
                    (s57normal.Attributes[attr] == s57meta.Attributes[attr] ||
                    DepthAccuracy.EqualZoneFull(s57normal, s57meta)))
                {
                    // CoveredBy also accepts geometry lying on the M_QUAL boundary.
                    if (s57normal.FRID.Geometry.CoveredBy(s57meta.FRID.Geometry))
                    {

                        // A fully covered sounding contributes every record that
                        // FullGeometryWithoutCoordinate returns.
                        if (s57normal is SOUNDG soundg)
                        {
                            if (soundg.FullGeometryWithoutCoordinate()?.Count > 0)
                            {
                                vRIDrelated.AddRange(soundg.FullGeometryWithoutCoordinate());
                            }
                        }

                        relatedObjects.Add(s57meta);
                    }
                    else
                    {
                        // When coverage is partial, only soundings are examined point by point;
                        // other types add nothing for this M_QUAL.
                        if (s57normal is SOUNDG)
                        {
                            // This continue skips only the current M_QUAL, not the object.
                            if (s57normal.FRID.FSPTS is not { Count: > 0 }) continue;
                            if (!s57normal.FRID.S57Tree.VRIDS.ContainsKey(s57normal.FRID.FSPTS[0].NAME)) continue;
                            // Records come from the first spatial pointer's VRID, cloned with a
                            // 1-based point index.
                            var n = s57normal.FRID.S57Tree.VRIDS[s57normal.FRID.FSPTS[0].NAME];

                            if (s57normal.FRID.Geometry is Point)
                            {
                                if (s57normal.FRID.Geometry.Within(s57meta.FRID.Geometry))
                                {
                                    vRIDrelated.Add(n.CloneForXml(1));
                                }
                            }
                            else if (s57normal.FRID.Geometry is MultiPoint geometry)
                            {
                                // i counts every point, covered or not; in a three-point sounding
                                // with only the second point inside, the clone gets index 2.
                                int i = 0;
                                foreach (Geometry point in geometry)
                                {
                                    if (point.Within(s57meta.FRID.Geometry))
                                    {
                                        vRIDrelated.Add(n.CloneForXml(i + 1));
                                    }
                                    i++;
                                }
                            }
                        }
                    }

                    if (vRIDrelated.Count > 0)
                    {
                        VRIDrelatedObjects.AddRange(vRIDrelated);
                        // The Contains check keeps an M_QUAL from being listed twice when the
                        // covered branch already added it.
                        if (!relatedObjects.Contains(s57meta)) relatedObjects.Add(s57meta);
                    }
                }
            }

            if (relatedObjects.Count > 0)
            {
                // VRIDRelatedObjects is left null rather than empty when no sounding points were
                // collected.
                S57Tree.Errors.Add(new S57DocumentError.DuplicateMeta.DuplicateMetaAttribute3
                {
                    S57Object = s57normal,
                    RelatedObjects = relatedObjects,
                    VRIDRelatedObjects = VRIDrelatedObjects.Count > 0? VRIDrelatedObjects : null,
                    Attr=attr
                });
            }
        }
    }
}
