/*
 * Checks the TECSOU attribute of each non-meta feature with a valid geometry against M_QUAL meta
 * features that carry the same value. When such a quality area covers the feature, or covers some
 * of the points of a sounding, one DuplicateMetaAttribute2 error is appended to S57Tree.Errors for
 * that feature. Analize makes a single CheckAttribute call, which builds both candidate lists from
 * S57Tree.S57Objects and then tests every feature against every candidate meta feature. For
 * soundings, the vector records of the covered points are also collected into the error.
 */
using S57Lib.Errors;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.DuplicateMeta;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DuplicateMeta
{
    internal class DuplicateMetaAttribute2 : DocumentAnalizer
    {
        public DuplicateMetaAttribute2(S57Tree s57Tree) : base(s57Tree)
        { }
        public override bool Analize()
        {
            // Only TECSOU is checked, and the result is always true because findings go to
            // S57Tree.Errors.
            CheckAttribute(Attr.TECSOU);
            return true;
        }
        public void CheckAttribute(Attr attr)
        {
            List<S57Object> objsWithAttr = S57Tree.S57Objects.Where(s => !s.IsMeta())
                .Where(s => s.Attributes.Has(attr))
                .Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();
            // Unlike the first variant, only M_QUAL meta features are candidates, and invalid or
            // missing geometries are excluded here just as for the features.
            List<S57Object> objsWithAtMETA = S57Tree.S57Objects.Where(s => s.IsMeta())
                .Where(s => s is M_QUAL && s.Attributes.Has(attr))
                .Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();
            foreach (S57Object objMain in objsWithAttr)
            {
                uint rcidMain = objMain.FRID.RCID;
                List<S57Object> RelatedObjects = new List<S57Object>();
                List<VRID> vridRelatedObjects = new List<VRID>();
                foreach (S57Object objMeta in objsWithAtMETA)
                {
                    if (objMain != objMeta && objMain.Attributes[attr] == objMeta.Attributes[attr])
                    {
                        // When the whole geometry is covered the meta feature is related, and a
                        // sounding also contributes all vectors from
                        // FullGeometryWithoutCoordinate.
                        if (objMain.FRID.Geometry.CoveredBy(objMeta.FRID.Geometry))
                        {
                            if (objMain is SOUNDG SOUNDGs)
                            {
                                if (SOUNDGs.FullGeometryWithoutCoordinate()?.Count > 0)
                                {
                                    vridRelatedObjects.AddRange(SOUNDGs.FullGeometryWithoutCoordinate());
                                }
                            }
                            RelatedObjects.Add(objMeta);
                        }
                        else if (objMain is SOUNDG && objMain.FRID.FSPTS?.Count > 0 && objMain.FRID.S57Tree.VRIDS.ContainsKey(objMain.FRID.FSPTS[0].NAME))
                        {
                            // The count is taken first so that vectors added for this meta feature
                            // can be told apart from those added for earlier ones.
                            int vridCountBefore = vridRelatedObjects.Count;
                            // The first spatial pointer's vector record stands for every point of
                            // the sounding and is cloned once per matching point.
                            VRID VRID = objMain.FRID.S57Tree.VRIDS[objMain.FRID.FSPTS[0].NAME];
                            if (objMain.FRID.Geometry is NetTopologySuite.Geometries.Point)
                            {
                                if (objMain.FRID.Geometry.Within(objMeta.FRID.Geometry))
                                {
                                    vridRelatedObjects.Add(VRID.CloneForXml(1, null));
                                }
                            }
                            else
                            {
                                if (objMain.FRID.Geometry is NetTopologySuite.Geometries.MultiPoint multi)
                                {
                                    // Indices are 1-based: a MultiPoint whose first and third
                                    // points fall within the meta geometry adds clones with
                                    // indices 1 and 3.
                                    int geoIndex = 0;
                                    foreach (NetTopologySuite.Geometries.Geometry geo in multi)
                                    {
                                        if (geo.Within(objMeta.FRID.Geometry))
                                        {
                                            vridRelatedObjects.Add(VRID.CloneForXml(geoIndex + 1, null));
                                        }
                                        geoIndex++;
                                    }
                                }
                            }
                            // Only vectors added for this meta feature count, since the list is
                            // kept per feature, not per meta feature.
                            if (vridRelatedObjects.Count > vridCountBefore)
                            {
                                RelatedObjects.Add(objMeta);
                            }
                        }
                    }
                }
                // One error is raised per feature that has at least one related meta feature, and
                // VRIDRelatedObjects is left null when no vector was collected.
                if (RelatedObjects.Count > 0)
                {
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.DuplicateMeta.DuplicateMetaAttribute2
                    {
                        S57Object = objMain,
                        RelatedObjects = RelatedObjects,
                        VRIDRelatedObjects = vridRelatedObjects.Count>0? vridRelatedObjects: null,
                        Attr = attr
                    });
                }
            }
        }
    }
}
