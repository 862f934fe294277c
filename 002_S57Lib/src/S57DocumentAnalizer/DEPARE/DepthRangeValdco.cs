/*
 * Checks depth areas (DEPARE) in group 1 whose range bounds DRVAL1 and DRVAL2 match no
 * depth-contour value (DEPCNT VALDCO), and adds a DepthRangeValdco error to the tree's Errors list
 * for each bound that fails. Analize first gathers shared inputs from the S57Tree: valid coverage
 * polygons, valid contours and their sorted distinct values, the shallowest contour value, a
 * coastline reference depth and valid hazard objects. It then walks the depth areas that neither
 * touch nor cross the 180° meridian. For each one it looks for contours inside that are shallower
 * or deeper than its range, checks hazards inside isolated shallow areas, and tests each bound
 * against a chain of exemptions. Hazard depths may be written into an area's MinDepth and MaxDepth
 * while this runs.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57Objects;
using S57Lib.S57DocumentError.DEPARE;
using NetTopologySuite.Algorithm;
using S57Lib.Object.Feature;
using S57Lib.Geomery;
using System.Collections.Concurrent;
using S57Lib.Errors;

namespace S57Lib.S57DocumentAnalizer.DEPARE_NS
{
    /// <summary>
    /// Analyzer bound to one S57Tree given at construction; it reads that tree's objects, its datum
    /// record and its depth extremes.
    /// </summary>
    public class DepthRangeValdco : DocumentAnalizer
    {
        #region 列挙型
        #endregion

        #region フィールド
        /// <summary>
        /// Distinct contour values in ascending order, filled by Analize. Every error created gets
        /// this same list instance. Nothing clears it, so a later Analize call on the same instance
        /// starts from the values already held.
        /// </summary>
        private List<double> vALDCOList = new List<double>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Only passes the tree to the base analyzer; no work happens until Analize.
        /// </summary>
        public DepthRangeValdco(S57Tree s57Tree) :
            base(s57Tree)
        {
        }
        #endregion

        #region プロパティ
        #endregion

        #region 関連イベント
        #endregion

        #region メソッド

        /// <summary>
        /// 誤りを抽出する
        /// </summary>
        /// <returns></returns>
        public override bool Analize()
        {
            // Kept as a deferred query, so the coverage list is filtered again each time the
            // outline-matching loop enumerates it. Only valid polygons pass, which lets that loop
            // cast each geometry to Polygon directly.
            IEnumerable<M_COVR> validMcovrs = from s in this.S57Tree.CATCOV1
                                              where s.FRID.Geometry?.IsValid ?? false
                                              where s.FRID.Geometry is Polygon
                                              select s;

            // Only contours with valid geometry and a VALDCO value are kept, so the (double) casts
            // on VALDCO below never meet null.
            List<DEPCNT> depcnts = (from s in this.S57Tree.S57Objects.OfType<DEPCNT>()
                                    where s.FRID.Geometry?.IsValid ?? false
                                    where (s.VALDCO != null)
                                    select s).ToList();


            // Collects each contour value once; for example, contours at 5, 2, 5 and 10 give 2, 5,
            // 10 after the sort.
            foreach (DEPCNT depcnt in depcnts)
            {
                if (!(vALDCOList.Contains((double)depcnt.VALDCO)))
                {
                    vALDCOList.Add((double)depcnt.VALDCO);
                }
            }
            vALDCOList.Sort();

            // Stays null when no contour qualified; lifted comparisons against null then evaluate
            // false, which the DRVAL1 checks handle with an explicit null test.
            double? shallowestDEPCNT = null;
            if (vALDCOList.Any())
            {
                shallowestDEPCNT = vALDCOList[0];
            }

            // Coastline reference depth: 0 when the sounding datum SDAT equals the vertical datum
            // VDAT, otherwise the shallowest DEPARE value when that is zero or below, and null in
            // all other cases.
            double? shallowestCoastlines = null;
            if (this.S57Tree.DSPM.SDAT == this.S57Tree.DSPM.VDAT)
            {
                shallowestCoastlines = 0;
            }
            else if (this.S57Tree.ShallowestDEPARE <= 0)
            {
                shallowestCoastlines = this.S57Tree.ShallowestDEPARE;
            }

            List<COALNE> coalnes = (from s in this.S57Tree.S57Objects.OfType<COALNE>()
                                    where s.FRID.Geometry?.IsValid ?? false
                                    select s).ToList();
            // With valid coastlines and a positive shallowest contour, the coastline counts as a 0
            // contour if the reference is non-zero or the shallowest area starts at 0. Example:
            // contours 2, 5, 10, differing datums and ShallowestDEPARE -1.5 give a reference of
            // -1.5, so shallowestDEPCNT drops from 2 to 0. Only this threshold changes; vALDCOList
            // does not.
            if (coalnes.Any() && shallowestDEPCNT > 0 && ((shallowestCoastlines != null && shallowestCoastlines != 0) || this.S57Tree.ShallowestDEPARE == 0))
            {
                shallowestDEPCNT = 0;
            }

            // Areas with neither bound set have nothing to check and are left out.
            List<S57Objects.DEPARE> depares = (from d in this.S57Tree.DEPARES
                                               where d.DRVAL1 != null || d.DRVAL2 != null
                                               select d).ToList();

            // Sand waves join the hazards here but get their own VERLEN test below instead of the
            // EXPSOU rules.
            List<S57Object> hazards = (from s in this.S57Tree.S57Objects
                                       where (s is OBSTRN || s is UWTROC || s is WRECKS || s is MARCUL || s is SNDWAV)
                                       where (s.FRID.Geometry?.IsValid ?? false)
                                       select s).ToList();

            //経度180度
            LineString meridian = new LineString(new Coordinate[] { new Coordinate(180, -90), new Coordinate(180, 90) });

            //日付変更線をまたぐ場合は、無効となる。
            foreach (S57Objects.DEPARE depare in depares)
            {
                // Intersects also counts contact, so areas that only touch the 180° line are
                // skipped as well.
                if (!depare.FRID.Geometry.Intersects(meridian))
                {
                    Polygon depAreaPolygon = depare.FRID.Geometry as Polygon;
                    // Only non-polygon geometries and polygons whose exterior ring is not
                    // counter-clockwise go on; counter-clockwise polygons are skipped.
                    if ((depAreaPolygon == null) ||
                        (!(Orientation.IsCCW(depAreaPolygon.ExteriorRing.Coordinates))))
                    {
                        // Set when the area outline matches a coverage polygon outline as a point
                        // set, whatever the start point or direction; such areas are exempt below
                        // when DRVAL1 is negative.
                        bool isContorolDepth = false;
                        Polygon depArePolygon = depare.FRID.Geometry as Polygon;
                        if (depArePolygon != null)
                        {
                            foreach (M_COVR validMcovr in validMcovrs)
                            {
                                if (depArePolygon.ExteriorRing.EqualsTopologically((validMcovr.FRID.Geometry as Polygon).ExteriorRing))
                                {
                                    isContorolDepth = true;
                                    break;
                                }
                            }
                        }
                        // Read only by the isolated-shallow DRVAL1 error; the hazard checks clear
                        // it to suppress that error.
                        bool isValid = true;
                        // Areas of any other group produce no error.
                        if (depare.FRID.GRUP == 1)
                        {
                            bool hasShoal = false;
                            bool hasDeep = false;
                            // A contour that does not lie on a boundary and touches the area sets
                            // hasShoal when shallower than DRVAL1 and hasDeep when deeper than
                            // DRVAL2. For example, a contour at 3 in an area from 5 to 10 sets
                            // hasShoal, and then DRVAL1 is not checked. The loop stops once both
                            // are found.
                            foreach (DEPCNT depcnt in depcnts)
                            {
                                if (!depcnt.IsLocatedOnBoundary)
                                {
                                    if (depcnt.VALDCO != null)
                                    {
                                        if (depcnt.FRID.Geometry.Intersects(depare.FRID.Geometry))
                                        {
                                            if (!hasShoal)
                                            {
                                                if (depare.DRVAL1 != null)
                                                {
                                                    if (depcnt.VALDCO < depare.DRVAL1)
                                                    {
                                                        hasShoal = true;
                                                    }
                                                }
                                            }
                                            if (!hasDeep)
                                            {
                                                if (depare.DRVAL2 != null)
                                                {
                                                    if (depcnt.VALDCO > depare.DRVAL2)
                                                    {
                                                        hasDeep = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (hasShoal && hasDeep)
                                    {
                                        break;
                                    }
                                }

                            }
                            if (depare.DEPAREType == DEPAREType.IsolatedShallow)
                            {
                                foreach (S57Object hazard in hazards)
                                {
                                    double AvailableDepth;
                                    // Point hazards must lie within the area; line and area
                                    // hazards need only touch it.
                                    if ((hazard.FRID.PRIM == PRIM.P && hazard.FRID.Geometry.Within(depare.FRID.Geometry)) ||
                                        (hazard.FRID.PRIM != PRIM.P && hazard.FRID.Geometry.Intersects(depare.FRID.Geometry)))
                                    {
                                        // A sand wave clears isValid when VERLEN is missing or
                                        // when DRVAL1 is not shallower than DRVAL2 minus VERLEN.
                                        // With DRVAL2 10 and VERLEN 3 the limit is 7, so DRVAL1 5
                                        // passes and DRVAL1 7 fails. A missing DRVAL1 or DRVAL2
                                        // lets it pass.
                                        if (hazard is SNDWAV asNDWAV)
                                        {
                                            if (asNDWAV.VERLEN == null)
                                            {
                                                isValid = false;
                                                break;
                                            }
                                            if (depare.DRVAL2 == null)
                                            {
                                                continue;
                                            }
                                            double vERDEP = (double)(depare.DRVAL2 - asNDWAV.VERLEN);
                                            if (depare.DRVAL1 == null)
                                            {
                                                continue;
                                            }
                                            if (depare.DRVAL1 < vERDEP)
                                            {
                                                continue;
                                            }
                                            isValid = false;
                                            break;
                                        }
                                        // A hazard whose depth TryGetDepth cannot supply falls
                                        // through and clears isValid; one with a depth is judged
                                        // by its EXPSOU.
                                        if (DepthAccuracy.TryGetDepth(hazard, out AvailableDepth))
                                        {
                                            // EXPSOU 1 (within the range of depth of the
                                            // surrounding area): DRVAL1 must be shallower than the
                                            // hazard. Example: DRVAL1 5 with a hazard at 7 is
                                            // accepted and MinDepth becomes 7; a hazard at 5 or 3
                                            // marks the area invalid.
                                            if (((hazard is OBSTRN) && ((hazard as OBSTRN).EXPSOU == 1)) ||
                                                ((hazard is UWTROC) && ((hazard as UWTROC).EXPSOU == 1)) ||
                                                ((hazard is WRECKS) && ((hazard as WRECKS).EXPSOU == 1)) ||
                                                ((hazard is MARCUL) && ((hazard as MARCUL).EXPSOU == 1)))
                                            {
                                                if (depare.DRVAL1 != null)
                                                {
                                                    if (depare.DRVAL1 >= AvailableDepth)
                                                    {
                                                        isValid = false;
                                                        break;
                                                    }
                                                }
                                                if (depare.MinDepth == null || depare.MinDepth > AvailableDepth)
                                                {
                                                    depare.MinDepth = AvailableDepth;
                                                }
                                                if (depare.MaxDepth == null || depare.MaxDepth < AvailableDepth)
                                                {
                                                    depare.MaxDepth = AvailableDepth;
                                                }
                                                continue;
                                            }
                                            // EXPSOU 2 (shoaler than the surrounding depth range):
                                            // DRVAL1 must be deeper than the hazard. DRVAL1 5 with
                                            // a hazard at 3 passes; a hazard at 5 or 7 clears
                                            // isValid; a missing DRVAL1 passes.
                                            if (((hazard is OBSTRN) && ((hazard as OBSTRN).EXPSOU == 2)) ||
                                                ((hazard is UWTROC) && ((hazard as UWTROC).EXPSOU == 2)) ||
                                                ((hazard is WRECKS) && ((hazard as WRECKS).EXPSOU == 2)) ||
                                                ((hazard is MARCUL) && ((hazard as MARCUL).EXPSOU == 2)))
                                            {
                                                if (depare.DRVAL1 == null)
                                                {
                                                    continue;
                                                }
                                                if (depare.DRVAL1 > AvailableDepth)
                                                {
                                                    continue;
                                                }
                                                isValid = false;
                                                break;
                                            }
                                            // Hazards with any other EXPSOU pass without touching
                                            // MinDepth or MaxDepth.
                                            continue;
                                        }
                                        isValid = false;
                                        break;
                                    }
                                    // Reached only when the hazard is not inside: a point hazard
                                    // that still intersects the area lies on its boundary, and if
                                    // it has a depth the area is marked invalid.
                                    if ((hazard.FRID.PRIM == PRIM.P) &&
                                        (hazard.FRID.Geometry.Intersects(depare.FRID.Geometry)) &&
                                        (DepthAccuracy.TryGetDepth(hazard, out AvailableDepth)))
                                    {
                                        isValid = false;
                                        break;
                                    }
                                }
                            }
                            // DRVAL1 is tested only when no contour inside is shallower than it.
                            // The continue statements below jump to the next area, so they also
                            // skip the DRVAL2 check.
                            if ((depare.DRVAL1 != null) && (!hasShoal))
                            {
                                // Negative DRVAL1 is exempt when the sounding and vertical datums
                                // are the same.
                                if ((depare.DRVAL1 < 0) && (this.S57Tree.DSPM.SDAT == this.S57Tree.DSPM.VDAT))
                                {
                                    continue;
                                }
                                // Negative DRVAL1 is also exempt on an area whose outline matches
                                // a coverage outline.
                                if ((depare.DRVAL1 < 0) && (isContorolDepth))
                                {
                                    continue;
                                }
                                // An area whose recorded MinDepth is shallower than DRVAL1 is
                                // exempt.
                                if (depare.MinDepth != null && depare.DRVAL1 > depare.MinDepth)
                                {
                                    continue;
                                }
                                if (depare.DEPAREType == DEPAREType.IsolatedShallow)
                                {
                                    // isTarget holds when DRVAL1 is not less than the shallowest
                                    // contour and differs from the shallowest DEPARE value; for
                                    // example, contours 2, 5, 10, DRVAL1 3 and shallowest DEPARE
                                    // 0. Failing that, it holds when contours start above 0 and
                                    // DRVAL1 is more than 0.2 away from the coastline reference.
                                    bool isTarget = false;
                                    if (shallowestDEPCNT != null)
                                    {
                                        if (!(depare.DRVAL1 < shallowestDEPCNT || depare.DRVAL1 == this.S57Tree.ShallowestDEPARE))
                                        {
                                            isTarget = true;
                                        }
                                    }
                                    if (!isTarget && shallowestDEPCNT > 0 && shallowestCoastlines != null && Math.Abs((double)depare.DRVAL1 - (double)shallowestCoastlines) > 0.2)
                                    {
                                        isTarget = true;
                                    }
                                    if (isTarget)
                                    {
                                        if (isValid)
                                        {
                                            // An error is added only if the hazard checks passed,
                                            // DRVAL1 differs from any recorded MinDepth and no
                                            // contour has that value; for DRVAL1 3 above, with no
                                            // MinDepth, an error is reported.
                                            if (depare.MinDepth == null || depare.MinDepth != depare.DRVAL1)
                                            {
                                                if (!vALDCOList.Contains((double)depare.DRVAL1))
                                                {
                                                    this.S57Tree.Errors.Add(new S57DocumentError.DEPARE.DepthRangeValdco { S57Object = depare, Value = (double)depare.DRVAL1, DRVAL = false, Deepest = (double)this.S57Tree.DeepestDEPARE, VALDCOList = vALDCOList });
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For other area types, DRVAL1 must be missing from the
                                    // contour values and not shallower than the shallowest
                                    // contour; when there is no contour at all, the second test is
                                    // dropped.
                                    if (!(vALDCOList.Contains((double)depare.DRVAL1)))
                                    {
                                        if ((depare.DRVAL1 >= shallowestDEPCNT) || (shallowestDEPCNT == null))
                                        {
                                            // DRVAL2 must also exist. A non-isolated-deep area
                                            // then fails when DRVAL1 differs from the coastline
                                            // reference, or exceeds the shallowest DEPARE value
                                            // when there is no reference; an isolated deep area
                                            // fails when DRVAL1 is non-zero. Example: contours 2,
                                            // 5, 10 and reference 0; an area from 3 to 5 is
                                            // reported, and an area from 0 to 2 is not, since 0 is
                                            // below 2.
                                            if ((depare.DRVAL2 != null) &&
                                                ((depare.DEPAREType != DEPAREType.IsolatedDeep &&
                                                (((shallowestCoastlines != null) && (depare.DRVAL1 != shallowestCoastlines)) || ((shallowestCoastlines == null) && ((depare.DRVAL1 > this.S57Tree.ShallowestDEPARE))))) ||
                                                ((depare.DEPAREType == DEPAREType.IsolatedDeep) && ((depare.DRVAL1 != 0)))))
                                            {
                                                this.S57Tree.Errors.Add(new S57DocumentError.DEPARE.DepthRangeValdco { S57Object = depare, Value = (double)depare.DRVAL1, DRVAL = false, Deepest = (double)this.S57Tree.DeepestDEPARE, VALDCOList = vALDCOList });
                                            }
                                        }
                                    }
                                }
                            }
                            // DRVAL2 is tested only when no contour inside is deeper, and the
                            // error carries DRVAL true to mark the deep bound.
                            if ((depare.DRVAL2 != null) && (!hasDeep))
                            {
                                // For isolated deep areas, DRVAL2 is accepted when it equals the
                                // deepest DEPARE value, a recorded MaxDepth or a contour value.
                                if (depare.DEPAREType == DEPAREType.IsolatedDeep)
                                {
                                    if (depare.DRVAL2 != this.S57Tree.DeepestDEPARE)
                                    {
                                        if (!(((depare.MaxDepth != null) && (depare.DRVAL2 == depare.MaxDepth))))
                                        {
                                            if (!vALDCOList.Contains((double)depare.DRVAL2))
                                            {
                                                this.S57Tree.Errors.Add(new S57DocumentError.DEPARE.DepthRangeValdco { S57Object = depare, Value = (double)depare.DRVAL2, DRVAL = true, Deepest = (double)this.S57Tree.DeepestDEPARE, VALDCOList = vALDCOList });
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Other areas accept DRVAL2 found among the contour values or
                                    // equal to the deepest DEPARE value; with contours 2, 5, 10
                                    // and deepest 20, DRVAL2 20 passes and DRVAL2 15 is reported.
                                    if (!(vALDCOList.Contains((double)depare.DRVAL2)))
                                    {
                                        if ((depare.DRVAL2 != this.S57Tree.DeepestDEPARE))
                                        {
                                            this.S57Tree.Errors.Add(new S57DocumentError.DEPARE.DepthRangeValdco { S57Object = depare, Value = (double)depare.DRVAL2, DRVAL = true, Deepest = (double)this.S57Tree.DeepestDEPARE, VALDCOList = vALDCOList });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Always returns true; findings are reported only through S57Tree.Errors.
            return true;
        }


        #endregion
    }
}
