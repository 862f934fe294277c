/*
 * For each WRECKS or OBSTRN area, picks the shallowest OBSTRN, UWTROC or WRECKS points it covers
 * and reports those whose sounding attributes differ from the area's. Depth comes from
 * DepthAccuracy.TryGetDepth. All points sharing the least depth are kept, and points without a
 * depth are kept only while no depth has been seen. Each kept point is compared with the area over
 * EXPSOU, QUASOU, SOUACC, VALSOU and WATLEV, and each area gets one error listing the mismatching
 * points.
 */
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;
using System.Reflection;

namespace S57Lib.S57DocumentAnalizer
{
    public class WrecksObstrnShallowestPoint : DocumentAnalizer
    {
        public WrecksObstrnShallowestPoint(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            var areaObjects = S57Tree.S57Objects
                .Where(s => s is S57Objects.WRECKS || s is OBSTRN)
                .Where(s => s.FRID.PRIM == Object.Feature.PRIM.A)
                .Where(g => g.FRID.Geometry?.IsValid == true).ToList();

            var pointObjects = S57Tree.S57Objects
                .Where(s => s is OBSTRN || s is S57Objects.UWTROC || s is S57Objects.WRECKS)
                .Where(s => s.FRID.PRIM == Object.Feature.PRIM.P)
                .Where(g => g.FRID.Geometry?.IsValid == true).ToList();

            // These attributes are compared between each shallowest point and its area, in this
            // order. A point is listed at its first mismatch that counts.
            var AllAttribute = new List<Attr>()
            {
                Attr.EXPSOU,
                Attr.QUASOU,
                Attr.SOUACC,
                Attr.VALSOU,
                Attr.WATLEV
            };

            foreach (var objArea in areaObjects)
            {
                var ToErrors = new List<S57Object>();
                var Shallower = new List<S57Object>();
                // Holds the least depth found so far among covered points, and stays null until a
                // point yields a depth.
                double? valsou = null;

                foreach (var objPoint in pointObjects)
                {
                    if (objPoint.FRID.Geometry.CoveredBy(objArea.FRID.Geometry))
                    {
                        // Points whose depth cannot be derived go to the else branch instead of
                        // being ranked.
                        if (DepthAccuracy.TryGetDepth(objPoint, out double depth))
                        {
                            // A strictly shallower depth restarts the list, which also drops
                            // points kept without a depth, while an equal depth adds a tie. For
                            // example, depths 5, 3 and 3 leave the two points at 3.
                            if (!valsou.HasValue || valsou.Value > depth)
                            {
                                valsou = depth;
                                Shallower.Clear();
                                Shallower.Add(objPoint);
                            }
                            else if (valsou == depth)
                            {
                                Shallower.Add(objPoint);
                            }
                        }
                        else
                        {
                            // A point without a depth is kept only while no depth has been found,
                            // so scan order matters. Such a point met after a depth is ignored,
                            // and one met before a depth is later cleared.
                            if (!valsou.HasValue) Shallower.Add(objPoint);
                        }
                    }
                }

                foreach (var shallower in Shallower)
                {
                    foreach (var att in AllAttribute)
                    {
                        if (!(CompareObject(shallower, objArea, att)))
                        {
                            // A QUASOU mismatch counts only when the point's QUASOU is known and
                            // equal to "1". A mismatch on any other attribute always counts.
                            if (att == Attr.QUASOU && shallower.Attributes.HasKnown(Attr.QUASOU)
                                && shallower.Attributes[Attr.QUASOU] == "1" ||
                                att != Attr.QUASOU)
                            {
                                ToErrors.Add(shallower);
                                // Breaking here keeps each point in the error list once, however
                                // many attributes differ.
                                break;
                            }
                        }
                    }
                }

                // An area with no covered point, or whose shallowest points all match, produces no
                // error.
                if (ToErrors.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.WrecksObstrnShallowestPoint()
                    {
                        S57Object = objArea,
                        RelatedObjects = ToErrors,
                    });
                }
            }
            return true;
        }

        /// <summary>
        /// Decides attribute equality by presence. If both objects have the attribute, the stored
        /// strings are compared; if both lack it, they count as equal; if only one has it, that is
        /// a mismatch.
        /// </summary>
        private bool CompareObject(S57Object s1, S57Object s2, Attr attr)
        {
            if (s1.Attributes.Has(attr) && s2.Attributes.Has(attr))
            {
                return s1.Attributes[attr] == s2.Attributes[attr];
            }
            else if (!s1.Attributes.Has(attr) && !s2.Attributes.Has(attr))
            {
                return true;
            }
            return false;
        }

        private bool CompareObject(S57Object shallower, S57Object objArea, out bool watlev)
        {
            watlev = false;

            List<Attr> AllAttribute = new List<Attr>();
            AllAttribute.Add(Attr.EXPSOU);
            AllAttribute.Add(Attr.QUASOU);
            AllAttribute.Add(Attr.SOUACC);
            AllAttribute.Add(Attr.VALSOU);

            foreach (var att in AllAttribute)
            {
                if (!(CompareObject(shallower, objArea, att)))
                {
                    if (att == Attr.QUASOU && shallower.Attributes.HasKnown(Attr.QUASOU)
                                && shallower.Attributes[Attr.QUASOU] == "1" ||
                                att != Attr.QUASOU)
                    {
                        watlev = false;

                        return false;
                    }
                }
            }
            //*WATLEV*
            if (!(CompareObject(shallower, objArea, Attr.WATLEV)))
            {
                watlev = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Возвращает true, если меньше
        /// </summary>
        private bool ShallowerWATLEV(S57Object area, S57Object point)
        {
            List<int> WatlevSourg = new List<int>() { 3, 5, 4, 2 };

            PropertyInfo WatlevAreaPropertyInfo = area.GetType().GetProperty(Attr.WATLEV.ToString());
            if (WatlevAreaPropertyInfo == null) return false;
            if (WatlevAreaPropertyInfo.GetValue(area) == null) return false;

            int watlevArea = (int)WatlevAreaPropertyInfo.GetValue(area);
            int indexWatlevArea = WatlevSourg.FindIndex(x => x == watlevArea);
            if (indexWatlevArea == -1) return false;

            PropertyInfo WatlevPointPropertyInfo = point.GetType().GetProperty(Attr.WATLEV.ToString());
            if (WatlevPointPropertyInfo == null) return false;
            if (WatlevPointPropertyInfo.GetValue(point) == null) return false;

            int watlevPoint = (int)WatlevPointPropertyInfo.GetValue(point);
            int indexWatlevPoint = WatlevSourg.FindIndex(x => x == watlevPoint);
            return indexWatlevPoint < indexWatlevArea;
        }
    }
}
