/*
 * For six sounding and quality attributes, finds each non-meta feature with a valid geometry that
 * lies under a meta feature carrying the same attribute value, and appends one
 * DuplicateMetaAttribute1 error per such feature to S57Tree.Errors. Analize runs CheckAttribute
 * once per attribute, and each run rebuilds both candidate lists from S57Tree.S57Objects. A meta
 * feature counts as related when it covers the whole feature geometry. A sounding feature that is
 * only partly covered can still count when some of its points lie within the meta geometry, and
 * the vector records for those points are collected along the way.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.DuplicateMeta;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DuplicateMeta
{
    internal class DuplicateMetaAttribute1 : DocumentAnalizer
    {
        public DuplicateMetaAttribute1(S57Tree s57Tree) : base(s57Tree)
        { }
        /// <summary>
        /// Always returns true, because findings are reported only through S57Tree.Errors.
        /// </summary>
        public override bool Analize()
        {
            // Errors are appended in this attribute order, one full pass per attribute.
            List<Attr> attrs = new List<Attr>
            {
                Attr.TECSOU,
                Attr.SOUACC,
                Attr.QUASOU,
                Attr.POSACC,
                Attr.MARSYS,
                Attr.VERDAT
            };
            foreach (Attr attrIndex in attrs)
            {
                CheckAttribute(attrIndex);
            }
            return true;
        }
        public void CheckAttribute(Attr attr)
        {
            // Features with a null or invalid geometry are dropped from both lists, so the
            // geometry checks below can dereference Geometry without a null check.
            List<S57Object> objsWithAttr = S57Tree.S57Objects.Where(s => !s.IsMeta())
                .Where(s => s.Attributes.Has(attr))
                .Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();
            List<S57Object> objsWithAtMETA = S57Tree.S57Objects.Where(s => s.IsMeta())
                .Where(s => s.Attributes.Has(attr))
                .Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();
            foreach (S57Object objMain in objsWithAttr)
            {
                uint rcidMain = objMain.FRID.RCID;
                List<S57Object> RelatedObjects = new List<S57Object>();
                List<VRID> vridRelatedObjects = new List<VRID>();
                foreach (S57Object objMeta in objsWithAtMETA)
                {
                    // Attribute values are compared with ==, so only meta features whose value
                    // equals the feature's value are tested geometrically.
                    if (objMain != objMeta && objMain.Attributes[attr] == objMeta.Attributes[attr])
                    {
                        // On full coverage the meta feature is related for any feature type, and
                        // for a sounding every vector from FullGeometryWithoutCoordinate is
                        // recorded as well.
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
                            // Partial coverage is only tried for soundings whose first spatial
                            // pointer resolves in S57Tree.VRIDS, and that one vector record is
                            // cloned for every matching point.
                            VRID VRID = objMain.FRID.S57Tree.VRIDS[objMain.FRID.FSPTS[0].NAME];
                            int vridCountBefore = vridRelatedObjects.Count;
                            if (objMain.FRID.Geometry is Point)
                            {
                                if (objMain.FRID.Geometry.Within(objMeta.FRID.Geometry))
                                {
                                    vridRelatedObjects.Add(VRID.CloneForXml(1, null));
                                }
                            }
                            else
                            {
                                if (objMain.FRID.Geometry is MultiPoint multi)
                                {
                                    // Point indices passed to CloneForXml are 1-based: in a
                                    // MultiPoint of three soundings where only the second lies
                                    // within the meta geometry, one clone with index 2 is added.
                                    int geoIndex = 0;
                                    foreach (Geometry geo in multi)
                                    {
                                        if (geo.Within(objMeta.FRID.Geometry))
                                        {
                                            vridRelatedObjects.Add(VRID.CloneForXml(geoIndex + 1, null));
                                        }
                                        geoIndex++;
                                    }
                                }
                            }
                            // The list is shared across all meta features for this feature, so only
                            // point matches added for this meta feature make it count as related.
                            if (vridRelatedObjects.Count > vridCountBefore)
                            {
                                RelatedObjects.Add(objMeta);
                            }
                        }
                    }
                }
                // One error is raised per feature, listing all related meta features, and
                // VRIDRelatedObjects is set to null instead of an empty list when no vectors were
                // collected.
                if (RelatedObjects.Count > 0)
                {
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.DuplicateMeta.DuplicateMetaAttribute1
                    {
                        S57Object = objMain,
                        RelatedObjects = RelatedObjects,
                        VRIDRelatedObjects = vridRelatedObjects.Count > 0?vridRelatedObjects: null,
                        Attr = attr
                    });
                }
            }
        }
    }
}
