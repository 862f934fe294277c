/*
 * Finds line and area features carrying a known value for one of the attributes in attrs that lie
 * partly outside the tree's combined M_SDATSGeometry. The outside part is computed as a geometric
 * difference and mapped back to feature records by GeometryPartOfLine or GeometryPartOfArea. The
 * individual area M_SDAT objects the feature touches are then added. Features fully covered, or
 * lying wholly outside, produce no error.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using static S57Lib.S57Objects.S57Object;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// Часть покрывается M_SDAT
    /// </summary>
    public class PartCovSDatCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// A known value for any one of these attributes makes the object a candidate; the loop
        /// below stops at the first one found.
        /// </summary>
        private static readonly List<Attr> attrs = new List<Attr>()
        {
            Attr.VALSOU,
            Attr.VALDCO,
            Attr.WATLEV,
            Attr.EXPSOU,
            Attr.DRVAL1,
            Attr.DRVAL2
        };


        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object.FRID.S57Tree.M_SDATSGeometry?.IsValid ?? false))
                return null;

            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;

            // Point features and any other primitive are not checked.
            if (s57Object.FRID.PRIM != PRIM.L && s57Object.FRID.PRIM != PRIM.A)
            {
                return null;
            }

            if (s57Object is S57Objects.M_SDAT)
                return null;

            bool mayBe = false;
            foreach (Attr attr in attrs)
            {
                if (s57Object.Attributes.HasKnown(attr))
                {
                    mayBe = true;
                    break;
                }
            }

            if (!mayBe)
                return null;


            // A feature entirely inside the combined geometry, boundary included, needs no report.
            if (s57Object.FRID.Geometry.CoveredBy(s57Object.FRID.S57Tree.M_SDATSGeometry))
            {
                return null;
            }

            List<FRID> FRIDs = new List<FRID>();

            if (s57Object.FRID.PRIM == PRIM.L)
            {
                // A line that does not cross the combined geometry, for example one lying wholly
                // outside it, is not reported.
                if (!s57Object.FRID.Geometry.Crosses(s57Object.FRID.S57Tree.M_SDATSGeometry))
                    return null;

                // The difference is the stretch of line outside the combined geometry; its feature
                // records are collected, while the VRID output is unused.
                var difference = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.M_SDATSGeometry);

                GeometryPartOfLine geometryPartOfLine = new GeometryPartOfLine();
                geometryPartOfLine.GetPartLineWithoutVE(s57Object.FRID, difference, out List<FRID> FRIDRelatedObjects, out List<VRID> VRIDRelatedObjects);

                FRIDs.AddRange(FRIDRelatedObjects);

                foreach (S57Objects.M_SDAT m in s57Object.FRID.S57Tree.M_SDATS.Where(s => s.FRID.Geometry?.IsValid == true && s.FRID.PRIM == PRIM.A))
                {
                    if (s57Object.FRID.Geometry.Crosses(m.FRID.Geometry))
                    {
                        FRIDs.Add(m.FRID);
                    }
                }
            }
            else if (s57Object.FRID.PRIM == PRIM.A)
            {
                // Overlaps catches a partial overlap and Covers catches an area that contains the
                // whole combined geometry; a disjoint area fails both and returns.
                if (!s57Object.FRID.Geometry.Overlaps(s57Object.FRID.S57Tree.M_SDATSGeometry) && !s57Object.FRID.Geometry.Covers(s57Object.FRID.S57Tree.M_SDATSGeometry))
                    return null;

                var difference = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.M_SDATSGeometry);

                GeometryPartOfArea geometryPartOfArea = new GeometryPartOfArea();
                geometryPartOfArea.GetPartArea(s57Object.FRID, difference, out List<FRID> FRIDRelatedObjects, out List<VRID> VRIDRelatedObjects);

                FRIDs.AddRange(FRIDRelatedObjects);


                // Only area M_SDAT objects with valid geometry are considered, tested with the
                // same relations as the guard above.
                foreach (S57Objects.M_SDAT m in s57Object.FRID.S57Tree.M_SDATS.Where(s => s.FRID.Geometry?.IsValid == true && s.FRID.PRIM == PRIM.A))
                {
                    if (s57Object.FRID.Geometry.Overlaps(m.FRID.Geometry) || s57Object.FRID.Geometry.Covers(m.FRID.Geometry))
                    {
                        FRIDs.Add(m.FRID);
                    }
                }
            }


            // FRIDs can stay empty when no part records are found and no single M_SDAT matches,
            // and in that case no error is returned.
            if (FRIDs.Count > 0)
            {
                return new PartCovSDat()
                {
                    FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, FRIDs)
                };
            }
            return null;
        }
    }
}
