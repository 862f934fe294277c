/*
 * Reports WRECKS or OBSTRN areas that cover OBSTRN, UWTROC or WRECKS points whose WATLEV ranks
 * after the area's own in a fixed order. Both WATLEV values are read by reflection. An area whose
 * WATLEV is missing, null or outside the order is skipped. Each area with at least one such point
 * gets one error listing those points.
 */
using S57Lib.Object;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using System.Reflection;

namespace S57Lib.S57DocumentAnalizer
{
    public class WatlevDeeperThanCoveredPoint : DocumentAnalizer
    {
        public WatlevDeeperThanCoveredPoint(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // These are area features of WRECKS or OBSTRN, and each one supplies the reference
            // WATLEV.
            var objPoints = S57Tree.S57Objects
                .Where(s => s is S57Objects.WRECKS || s is OBSTRN)
                .Where(s => s.FRID.PRIM == Object.Feature.PRIM.A)
                .Where(g => g.FRID.Geometry?.IsValid == true).ToList();

            var objPointWatlev = S57Tree.S57Objects
                .Where(s => s is OBSTRN || s is S57Objects.UWTROC || s is S57Objects.WRECKS)
                .Where(s => s.FRID.PRIM == Object.Feature.PRIM.P)
                .Where(g => g.FRID.Geometry?.IsValid == true).ToList();
            // A WATLEV value's rank is its index in this list. For example, an area with WATLEV 5
            // has index 1, so a covered point with WATLEV 2 (index 3) is reported, while one with
            // WATLEV 3 (index 0) is not.
            List<int> WatlevSourg = new List<int>() { 3, 5, 4, 2 };

            foreach (var objPoint in objPoints)
            {
                int watlevObjPoint;
                PropertyInfo WatlevObjPointPropertyInfo = objPoint.GetType().GetProperty(Attr.WATLEV.ToString());
                if (!(WatlevObjPointPropertyInfo == null))
                {
                    if (WatlevObjPointPropertyInfo.GetValue(objPoint) != null)
                    {
                        watlevObjPoint = (int)WatlevObjPointPropertyInfo.GetValue(objPoint);
                        // A WATLEV absent from the order gives -1, and the area is skipped.
                        int indexWatlevObjPoint = WatlevSourg.FindIndex(x => x == watlevObjPoint);
                        if (indexWatlevObjPoint != -1)
                        {
                            List<S57Object> points = new List<S57Object>();
                            foreach (var objPointWatl in objPointWatlev)
                            {
                                // Every point candidate is scanned for each area, and only points
                                // covered by the area's geometry are ranked.
                                if (objPointWatl.FRID.Geometry.CoveredBy(objPoint.FRID.Geometry))
                                {
                                    int watlevObjPointWatl;
                                    PropertyInfo WatlevObjPointWatlPropertyInfo = objPointWatl.GetType().GetProperty(Attr.WATLEV.ToString());
                                    if (!(WatlevObjPointWatlPropertyInfo == null))
                                    {
                                        if (WatlevObjPointWatlPropertyInfo.GetValue(objPointWatl) != null)
                                        {
                                            watlevObjPointWatl = (int)WatlevObjPointWatlPropertyInfo.GetValue(objPointWatl);
                                            // A point WATLEV outside the order gives index -1,
                                            // which is never greater than the area's index, so
                                            // that point is not reported. An equal WATLEV is not
                                            // reported either.
                                            int indexWatlevObjPointWatl = WatlevSourg.FindIndex(x => x == watlevObjPointWatl);
                                            if (indexWatlevObjPointWatl > indexWatlevObjPoint)
                                            {
                                                points.Add(objPointWatl);
                                            }
                                        }
                                    }
                                }
                            }
                            // Each area gets one error carrying the area and all points ranked
                            // after it.
                            if (points.Count > 0)
                            {
                                S57Tree.Errors.Add(new S57DocumentError.WatlevDeeperThanCoveredPoint()
                                {
                                    S57Object = objPoint,
                                    RelatedObjects = points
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
