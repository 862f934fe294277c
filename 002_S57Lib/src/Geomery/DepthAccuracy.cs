/*
 * Reads depth, sounding accuracy and CATZOC from S57Object instances by reflection, using
 * properties named after S57Attribute.Attr values. Depth comes from VALSOU and falls back to
 * DRVAL1. Accuracy and depth are linked by an allowed error of a + b·depth for zones 1 to 4.
 * ZoneOfConfidence and TryGetZone map a depth and accuracy pair to a zone, while AccuracyOfDepth
 * maps a zone back to an allowed error. The EqualZone methods read depth and accuracy from one
 * object and CATZOC from a second. Zones 2 and 3 share one formula, so the integer comparisons
 * treat them as equivalent.
 */
using S57Lib.S57Objects;
using System.Reflection;

namespace S57Lib.Geomery
{
    public class DepthAccuracy
    {

        public static bool TryGetDepth(S57Object obj, out double depth)
        {
            depth = 0;
            double? valsou = null;

            // GetValue is called twice. The cast to double? only succeeds if the property holds a
            // boxed double or null, so a property of another numeric type throws
            // InvalidCastException.
            PropertyInfo valsouProp = obj.GetType().GetProperty(S57Attribute.Attr.VALSOU.ToString());

            if (valsouProp != null && valsouProp.GetValue(obj) != null) {
                valsou = (double?)valsouProp.GetValue(obj);
            }

            // DRVAL1 is consulted only when VALSOU is absent or null.
            if (!valsou.HasValue)
            {
                PropertyInfo drvalProp = obj.GetType().GetProperty(S57Attribute.Attr.DRVAL1.ToString());

                if (drvalProp != null && drvalProp.GetValue(obj) != null)
                {
                    valsou = (double?)drvalProp.GetValue(obj);
                }
            }

            if (!valsou.HasValue) { return false; }


            depth = (double)valsou;

            return true;
        }

        /// <summary>
        /// Both outs stay 0 whenever the method returns false. A depth without SOUACC still counts
        /// as failure.
        /// </summary>
        public static bool TryGetDepthAndAccuracy(S57Object obj, out double depth, out double accuracy)
        {
            depth = 0;
            accuracy = 0;
            double? valsou = null;

            PropertyInfo valsouProp = obj.GetType().GetProperty(S57Attribute.Attr.VALSOU.ToString());

            if (valsouProp != null && valsouProp.GetValue(obj) != null)
            {
                valsou = (double?)valsouProp.GetValue(obj);
            }

            if (!valsou.HasValue)
            {
                PropertyInfo drvalProp = obj.GetType().GetProperty(S57Attribute.Attr.DRVAL1.ToString());

                if (drvalProp != null && drvalProp.GetValue(obj) != null)
                {
                    valsou = (double?)drvalProp.GetValue(obj);
                }
            }

            if (!valsou.HasValue) { return false; }

            double? souacc;

            souacc = null;

            PropertyInfo souaccProp = obj.GetType().GetProperty(S57Attribute.Attr.SOUACC.ToString());

            if (souaccProp != null && souaccProp.GetValue(obj) != null)
            {
                souacc = (double?)souaccProp.GetValue(obj);
            }

            // depth is assigned only after this check, so a found depth is not reported when
            // accuracy is missing.
            if (!souacc.HasValue) { return false; }

            depth = (double)valsou;
            accuracy = (double)souacc;

            return true;
        }

        /// <summary>
        /// Negative input gives 0. Otherwise the depth is raised to its band limit c[i] (10, 30,
        /// 100 or 1000), and the first zone whose a[j] + b[j]·limit covers the accuracy is
        /// returned, or 5 if none does. For example, depth 12 with accuracy 1.5 falls in the 30
        /// band. There 0.8 fails and 1.6 passes, so the result is 2.
        /// </summary>
        public static int ZoneOfConfidence(double depth, double accuracy)
        {
            if (depth < 0 || accuracy < 0) { return 0; }

            // Entries 1 and 2 are identical, so index 1 always matches first and the method never
            // returns 3.
            var a = new[] { 0.5, 1.0, 1.0, 2.0 };
            var b = new[] { 0.01, 0.02, 0.02, 0.05 };
            var c = new[] { 10.0, 30.0, 100.0, 1000.0 };

            for (int i = 0; i < 4; i++)
            {
                if (depth <= c[i])
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (accuracy <= (a[j] + b[j] * c[i]))
                        {
                            return j + 1;
                        }
                    }
                    return 5;
                }
            }

            // Beyond 1000 the formula uses the actual depth. For example, depth 2000 with accuracy
            // 30 fails 20.5 and passes 41, so the result is 2.
            for (int j = 0; j < 4; j++)
            {
                if (accuracy <= (a[j] + b[j] * depth))
                {
                    return j + 1;
                }
            }

            return 5;
        }

        /// <summary>
        /// True when the CATZOC of m_obj equals the zone computed from the depth and SOUACC of obj,
        /// or when the computed zone is 2 and CATZOC is 3. Any missing value gives false.
        /// </summary>
        public static bool EqualZone(S57Object obj, S57Object m_obj)
        {
            double? valsou = null;

            PropertyInfo valsouProp = obj.GetType().GetProperty(S57Attribute.Attr.VALSOU.ToString());

            if (valsouProp != null && valsouProp.GetValue(obj) != null)
            {
                valsou = (double?)valsouProp.GetValue(obj);
            }

            if (!valsou.HasValue)
            {
                PropertyInfo drvalProp = obj.GetType().GetProperty(S57Attribute.Attr.DRVAL1.ToString());

                if (drvalProp != null && drvalProp.GetValue(obj) != null)
                {
                    valsou = (double?)drvalProp.GetValue(obj);
                }
            }

            if (!valsou.HasValue) { return false; }

            double? souacc;

            souacc = null;

            PropertyInfo souaccProp = obj.GetType().GetProperty(S57Attribute.Attr.SOUACC.ToString());

            if (souaccProp != null && souaccProp.GetValue(obj) != null)
            {
                souacc = (double?)souaccProp.GetValue(obj);
            }

            if (!souacc.HasValue) { return false; }


            int? catzoc = null;

            PropertyInfo catzocProp = m_obj.GetType().GetProperty(S57Attribute.Attr.CATZOC.ToString());

            if (catzocProp != null && catzocProp.GetValue(m_obj) != null)
            {
                // The cast requires CATZOC to be stored as a boxed int.
                catzoc = (int?)catzocProp.GetValue(m_obj);
            }

            if (!catzoc.HasValue) { return false; }

            var zoc = ZoneOfConfidence(valsou.Value, souacc.Value);

            return catzoc.Value == zoc || (zoc == 2 && catzoc == 3);
        }

        /// <summary>
        /// Gives the allowed error for a zone at the given depth. For example, depth 20 with catzoc
        /// 2 gives 1.0 + 0.4 = 1.4. Values outside 1 to 4 give 0.
        /// </summary>
        public static double AccuracyOfDepth(double depth, int catzoc)
        {
            switch (catzoc)
            {
                case 1:
                    return 0.5 + 0.01 * depth;
                case 2:
                case 3:
                    return 1.0 + 0.02 * depth;
                case 4:
                    return 2.0 + 0.05 * depth;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns false only for zones 5 and 6. Any other value outside 1 to 4 returns true with
        /// souacc left at 0.
        /// </summary>
        public static bool AccuracyOfDepth(double depth, int catzoc, out double souacc)
        {
            souacc = 0;
            if (catzoc == 5 || catzoc == 6) { return false; }
            switch (catzoc)
            {
                case 1:
                    souacc = 0.5 + 0.01 * depth;
                    break;
                case 2:
                case 3:
                    souacc = 1.0 + 0.02 * depth;
                    break;
                case 4:
                    souacc = 2.0 + 0.05 * depth;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Checks that SOUACC equals the allowed error that CATZOC gives at the actual depth, not
        /// at a band limit. For example, VALSOU 20 with CATZOC 1 expects 0.7. CATZOC values without
        /// a formula expect 0.
        /// </summary>
        public static bool EqualZoneFull(S57Object obj, S57Object m_obj)
        {
            double? valsou = null;

            PropertyInfo valsouProp = obj.GetType().GetProperty(S57Attribute.Attr.VALSOU.ToString());

            if (valsouProp != null && valsouProp.GetValue(obj) != null)
            {
                valsou = (double?)valsouProp.GetValue(obj);
            }

            if (!valsou.HasValue)
            {
                PropertyInfo drvalProp = obj.GetType().GetProperty(S57Attribute.Attr.DRVAL1.ToString());

                if (drvalProp != null && drvalProp.GetValue(obj) != null)
                {
                    valsou = (double?)drvalProp.GetValue(obj);
                }
            }

            if (!valsou.HasValue) { return false; }

            double? souacc;

            souacc = null;

            PropertyInfo souaccProp = obj.GetType().GetProperty(S57Attribute.Attr.SOUACC.ToString());

            if (souaccProp != null && souaccProp.GetValue(obj) != null)
            {
                souacc = (double?)souaccProp.GetValue(obj);
            }

            if (!souacc.HasValue) { return false; }


            int? catzoc = null;

            PropertyInfo catzocProp = m_obj.GetType().GetProperty(S57Attribute.Attr.CATZOC.ToString());

            if (catzocProp != null && catzocProp.GetValue(m_obj) != null)
            {
                catzoc = (int?)catzocProp.GetValue(m_obj);
            }

            if (!catzoc.HasValue) { return false; }

            var sa = AccuracyOfDepth(valsou.Value, catzoc.Value);

            // Compared as decimals, so a stored SOUACC matches the formula result up to its
            // rounding error.
            return (decimal)sa == (decimal)souacc.Value;
        }

        /// <summary>
        /// Applies fixed thresholds per depth band. Each threshold equals the ZoneOfConfidence
        /// formula at the band limit, for example 0.5 + 0.01·10 = 0.6. Unlike ZoneOfConfidence,
        /// negative values are not rejected and fall into the first band. The third threshold maps
        /// to zone 4, so zone 3 is never set.
        /// </summary>
        public static bool TryGetZone(S57Object obj, out int zone)
        {
            zone = 0;

            double? valsou = null;

            PropertyInfo valsouProp = obj.GetType().GetProperty(S57Attribute.Attr.VALSOU.ToString());

            if (valsouProp != null && valsouProp.GetValue(obj) != null)
            {
                valsou = (double?)valsouProp.GetValue(obj);
            }

            if (!valsou.HasValue)
            {
                PropertyInfo drvalProp = obj.GetType().GetProperty(S57Attribute.Attr.DRVAL1.ToString());

                if (drvalProp != null && drvalProp.GetValue(obj) != null)
                {
                    valsou = (double?)drvalProp.GetValue(obj);
                }
            }

            if (!valsou.HasValue) { return false; }

            double? souacc;

            souacc = null;

            PropertyInfo souaccProp = obj.GetType().GetProperty(S57Attribute.Attr.SOUACC.ToString());

            if (souaccProp != null && souaccProp.GetValue(obj) != null)
            {
                souacc = (double?)souaccProp.GetValue(obj);
            }

            if (!souacc.HasValue) { return false; }

            // For example, VALSOU 25 with SOUACC 1.0 skips this band. In the 30 band it fails 0.8
            // and passes 1.6, so the zone is 2.
            if (valsou <= 10)
            {
                if (souacc <= 0.6)
                {
                    zone = 1;
                }
                else
                {
                    if (souacc <= 1.2)
                    {
                        zone = 2;
                    }
                    else
                    {
                        if (souacc <= 2.5)
                        {
                            zone = 4;
                        }
                        else
                        {
                            zone = 5;
                        }
                    }
                }
            }
            else
            {
                if (valsou <= 30)
                {
                    if (souacc <= 0.8)
                    {
                        zone = 1;
                    }
                    else
                    {
                        if (souacc <= 1.6)
                        {
                            zone = 2;
                        }
                        else
                        {
                            if (souacc <= 3.5)
                            {
                                zone = 4;
                            }
                            else
                            {
                                zone = 5;
                            }
                        }
                    }
                }
                else
                {
                    if (valsou <= 100)
                    {
                        if (souacc <= 1.5)
                        {
                            zone = 1;
                        }
                        else
                        {
                            if (souacc <= 3)
                            {
                                zone = 2;
                            }
                            else
                            {
                                if (souacc <= 7)
                                {
                                    zone = 4;
                                }
                                else
                                {
                                    zone = 5;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Above 1000 no band applies, so the actual depth is used as in
                        // ZoneOfConfidence.
                        if (valsou > 1000)
                        {
                            zone = ZoneOfConfidence(valsou.Value, souacc.Value);
                        }
                        else
                        {
                            if (souacc <= 10.5)
                            {
                                zone = 1;
                            }
                            else
                            {
                                if (souacc <= 21)
                                {
                                    zone = 2;
                                }
                                else
                                {
                                    if (souacc <= 52)
                                    {
                                        zone = 4;
                                    }
                                    else
                                    {
                                        zone = 5;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Zones 2 and 3 count as equal in either order.
        /// </summary>
        public static bool EqualZone(int x, int y)
        {
            if (x == y) { return true; }
            if (x == 2 && y == 3) { return true; }
            if (x == 3 && y == 2) { return true; }
            return false;
        }

        /// <summary>
        /// A higher zone number is worse. The pair 2 and 3 is neither worse nor better in either
        /// order.
        /// </summary>
        public static bool WorseZone(int x, int y)
        {
            if (x == 2 && y == 3) { return false; } 
            if (x == 3 && y == 2) { return false; }
            return x > y;
        }

        /// <summary>
        /// This mirrors WorseZone: a lower number is better, and 2 against 3 gives false.
        /// </summary>
        public static bool BetterZone(int x, int y)
        {
            if (x == 2 && y == 3) { return false; }
            if (x == 3 && y == 2) { return false; }
            return x < y;
        }

    }
}
