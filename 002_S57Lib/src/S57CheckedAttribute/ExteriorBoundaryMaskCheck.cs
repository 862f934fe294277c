/*
 * Reports a line feature whose spatial pointers include edges with USAG C and a MASK other than N.
 * The edge names are resolved through the tree's VRIDS dictionary and returned, sorted by RCID, in
 * one ExteriorBoundaryMask error.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using static S57Lib.S57Objects.S57Object;

namespace S57Lib.S57CheckedAttribute
{
    internal class ExteriorBoundaryMaskCheck : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.Geometry == null || !s57Object.FRID.Geometry.IsValid)
            {
                return null;
            }

            if (s57Object.FRID.Geometry is LineString geometry == false)
            {
                return null;
            }

            List<VRID> VRIDs = new List<VRID>();

            // Only edge (RCNM.VE) names are kept; names missing from VRIDS are silently skipped
            // below.
            foreach (NAME name in s57Object.FRID.FSPTS.Select(f => f).Where(f => f.USAG == USAG.C && f.MASK != MASK.N).Select(f => f.NAME).Where(n => n.RCNM == RCNM.VE))
            {
                if (s57Object.FRID.S57Tree.VRIDS.ContainsKey(name))
                {
                    VRIDs.Add(s57Object.FRID.S57Tree.VRIDS[name]);
                }
            }

            // Sorting by RCID gives the related edges a fixed order regardless of their order in
            // FSPTS.
            if (VRIDs.Any())
            {
                return new ExteriorBoundaryMask()
                {
                    S57Object = s57Object,
                    VRIDRelatedObjects = VRIDs.OrderBy(a => a.RCID).ToList()
                };
            }
            return null;
        }
    }
}
