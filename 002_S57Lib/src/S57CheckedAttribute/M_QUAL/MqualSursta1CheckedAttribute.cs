/*
 * Two attribute checks. MqualSursta1CheckedAttribute takes a valid area M_QUAL with a valid SURSTA
 * and finds the M_SREL areas and lines that touch it. It keeps those with the earliest SURSTA and
 * reports nothing if that date equals the M_QUAL date. Otherwise it collects FRIDs marking where
 * they meet and returns MqualSursta2 or MqualSursta1, depending on which date is later.
 * QualityOfBathyDataPosaccDrval1CheckedAttribute reports objects that have known POSACC and DRVAL1
 * values together.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.M_QUAL;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute.M_QUAL
{
    public class MqualSursta1CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // Invalid or missing geometry skips the check, so the NTS predicates below are only
            // ever given valid shapes.
            if (s57Object.FRID.Geometry?.IsValid != true) return null;

            S57Objects.M_QUAL mQual = (S57Objects.M_QUAL)s57Object;
            if (mQual.FRID.PRIM != PRIM.A) return null;
            if (mQual.SURSTA == null) return null;
            if (!IBaseDate.IsValid(mQual.SURSTA)) return null;
            var mSrels = s57Object.FRID.S57Tree.S57Objects.OfType<S57Objects.M_SREL>().Where(
                s => s.FRID.Geometry?.IsValid == true && (s.FRID.PRIM == PRIM.A || s.FRID.PRIM == PRIM.L)).ToList();
            List<S57Objects.M_SREL> mSrelSursta = new();
            foreach (var item in mSrels)
            {
                if (item.SURSTA != null)
                {
                    if (IBaseDate.IsValid(item.SURSTA))
                    {
                        // Areas that only share a boundary match none of these four relations and
                        // are left out.
                        if (mQual.FRID.Geometry.Covers(item.FRID.Geometry) ||
                            mQual.FRID.Geometry.CoveredBy(item.FRID.Geometry) ||
                            mQual.FRID.Geometry.Overlaps(item.FRID.Geometry) ||
                            mQual.FRID.Geometry.Crosses(item.FRID.Geometry))
                            mSrelSursta.Add(item);
                    }
                }
            }
            // Keeps all candidates with the minimum SURSTA: dates d3, d1, d1 with d1 earliest give
            // [d3], then [d1], then [d1, d1].
            List<S57Objects.M_SREL> needSrel = new();
            foreach (var item in mSrelSursta)
            {
                if (needSrel.Count == 0)
                {
                    needSrel.Add(item);
                    continue;
                }
                if (IBaseDate.Compare(item.SURSTA, needSrel[0].SURSTA) < 0)
                {
                    needSrel.Clear();
                    needSrel.Add(item);
                    continue;
                }
                if (IBaseDate.Compare(item.SURSTA, needSrel[0].SURSTA) == 0)
                {
                    needSrel.Add(item);
                }
            }
            // When nothing touches the M_QUAL, needSrel and later frids stay empty and no error is
            // returned.
            if (needSrel.Count > 0)
            {
                if (IBaseDate.Compare(mQual.SURSTA, needSrel[0].SURSTA) == 0)
                    return null;
            }
            // Each needSrel item already passed one of these same predicates, so one branch always
            // adds its FRID. Overlaps and crossings also add FRIDs for the part of the M_QUAL
            // inside the intersection.
            var frids = new List<FRID>();
            foreach (var item in needSrel)
            {
                if (mQual.FRID.Geometry.Covers(item.FRID.Geometry) || mQual.FRID.Geometry.CoveredBy(item.FRID.Geometry))
                {
                    frids.Add(item.FRID);
                    continue;
                }
                if (mQual.FRID.Geometry.Overlaps(item.FRID.Geometry))
                {
                    Geometry partialArea = mQual.FRID.Geometry.Intersection(item.FRID.Geometry);
                    GeometryPartOfArea pofa = new();
                    pofa.GetPartArea(mQual.FRID, partialArea, out List<FRID> frids1, out _);
                    frids.AddRange(frids1);
                    frids.Add(item.FRID);
                    continue;
                }
                if (mQual.FRID.Geometry.Crosses(item.FRID.Geometry))
                {
                    Geometry partialLine = mQual.FRID.Geometry.Intersection(item.FRID.Geometry);
                    GeometryPartOfLine pofL = new();
                    pofL.GetPartLineWithoutVE(mQual.FRID, partialLine, out List<FRID> frids2, out _);
                    frids.AddRange(frids2);
                    frids.Add(item.FRID);
                    continue;
                }
            }
            if (frids.Count > 0)
            {
                // Value carries the earliest M_SREL date. A later M_QUAL date gives MqualSursta2
                // and an earlier one gives MqualSursta1.
                if (IBaseDate.Compare(mQual.SURSTA, needSrel[0].SURSTA) > 0)
                    return new MqualSursta2 { FRIDS = new(mQual.FRID, frids), Value = needSrel[0].SURSTA };
                else return new MqualSursta1 { FRIDS = new(mQual.FRID, frids), Value = needSrel[0].SURSTA };
            }
            return null;
        }
    }

    public class QualityOfBathyDataPosaccDrval1CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var attributes = s57Object.Attributes;
            // Either attribute alone passes.
            if (attributes.HasKnown(Attr.POSACC) && attributes.HasKnown(Attr.DRVAL1))
                return new QualityOfBathyDataPosaccDrval1
                {
                    S57Object = s57Object
                };
            return null;
        }
    }
}
