/*
 * Reports a DAMCON area with valid geometry that is not covered by the tree's LndareGeometry. If
 * the dam partly overlaps or covers the land, Difference finds the part outside the land and
 * GetPartArea turns it into FRID fragments for the error. Otherwise the whole feature's FRID is
 * reported.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57Attribute;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute.DAMCON
{
    /// <summary>
    /// A Checked attribute object for type DAMCON, must be completely covered by LNDARE
    /// </summary>
    public class DamconNotCoveredByLndareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Objects.S57Object s57Object)
        {
            if (s57Object.FRID.Geometry?.IsValid != true) return null;

            if (s57Object.FRID.PRIM != Object.Feature.PRIM.A)
                return null;

            // Without valid land geometry there is nothing to test against, so every such area is
            // reported whole.
            if (s57Object.FRID.S57Tree.LndareGeometry?.IsValid != true)
                return new S57ObjectError.DAMCON.DamconNotCoveredByLndare()
                {
                    FRID = s57Object.FRID
                };

            if (!s57Object.FRID.Geometry.CoveredBy(s57Object.FRID.S57Tree.LndareGeometry))
            {
                // Geometry that is disjoint from the land, or only touches it, goes to the else
                // branch and reports the whole object.
                if (s57Object.FRID.Geometry.Overlaps(s57Object.FRID.S57Tree.LndareGeometry) || s57Object.FRID.Geometry.Covers(s57Object.FRID.S57Tree.LndareGeometry))
                {
                    Geometry difference = s57Object.FRID.Geometry.Difference(s57Object.FRID.S57Tree.LndareGeometry);

                    GeometryPartOfArea areaGeometry = new();
                    // Only the FRID fragments are kept; the VRID output is discarded.
                    areaGeometry.GetPartArea(s57Object.FRID, difference, out System.Collections.Generic.List<Object.Feature.FRID> fRIDs, out System.Collections.Generic.List<Object.Spatial.VRID> _);

                    return new S57ObjectError.DAMCON.DamconNotCoveredByLndare()
                    {
                        FRIDS = new(s57Object.FRID, fRIDs)
                    };
                }
                else
                    return new S57ObjectError.DAMCON.DamconNotCoveredByLndare()
                    {
                        FRID = s57Object.FRID
                    };
            }

            return null;
        }
    }
}
