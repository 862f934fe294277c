/*
 * Reports a line feature with WATLEV 3 that lies on or runs into valid area LNDARE objects or
 * valid area DEPARE objects with DRVAL2 at or below zero. A line wholly covered by such an area
 * adds only that area's FRID. A line crossing an area adds the area's FRID plus the FRIDs and
 * VRIDs that GeometryPartOfLine finds for the shared part. Null is returned for a non-line or
 * invalid geometry, a WATLEV other than 3, or when no area qualifies.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57ObjectError.SubmergedFeatureOnLand;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute.SubmergedFeatureOnLand
{
    using S57Lib.S57Objects;
    public class SubmergedFeatureOnLand1CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override S57Lib.Errors.Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.PRIM != Object.Feature.PRIM.L) return null;
            if(!(s57Object.FRID.Geometry?.IsValid??false)) return null;



            // WATLEV is read by reflection using the attribute enum's name, so an object class
            // without such a property is skipped instead of failing.
            var propWatlev = s57Object.GetType().GetProperty(S57Attribute.Attr.WATLEV.ToString());
            if (propWatlev == null) return null;
            var watlev = (int?)propWatlev.GetValue(s57Object);
            // A null WATLEV also fails this test, so only an explicit value of 3 goes on.
            if (watlev != 3) return null;

            List<S57Lib.Object.Feature.FRID> fridsOverlaped = new List<Object.Feature.FRID>();
            List<S57Object> s57Objects = s57Object.FRID.S57Tree.S57Objects.Where(s=>s is LNDARE).Where(s=>s.FRID.PRIM == Object.Feature.PRIM.A && (s.FRID.Geometry?.IsValid??false)).ToList();
            List<S57Lib.Object.Spatial.VRID> vridsOverlaped = new List<Object.Spatial.VRID>();

            foreach (var s57ObjectItem in s57Objects)
            {
                // Coverage is tested before crossing, and a line that only touches an area's
                // boundary is neither covered nor crossing, so it is not reported.
                if (s57Object.FRID.Geometry.CoveredBy(s57ObjectItem.FRID.Geometry))
                {
                    fridsOverlaped.Add(s57ObjectItem.FRID);
                }
                else if(s57Object.FRID.Geometry.Crosses(s57ObjectItem.FRID.Geometry))
                {
                    var geometriNie = s57Object.FRID.Geometry.Intersection(s57ObjectItem.FRID.Geometry);
                    GeometryPartOfLine gpol = new GeometryPartOfLine();
                    gpol.GetPartLine(s57Object.FRID, geometriNie, out List<S57Lib.Object.Feature.FRID> frids, out List<S57Lib.Object.Spatial.VRID> vrids);
                    fridsOverlaped.AddRange(frids);
                    vridsOverlaped.AddRange(vrids);
                    fridsOverlaped.Add(s57ObjectItem.FRID);
                }
            }


            // For example, DRVAL2 of 0 or -1.2 qualifies, while 0.5 does not.
            var s57DEPAREs = s57Object.FRID.S57Tree.S57Objects.OfType<DEPARE>().Where(s => s.DRVAL2 <= 0).Where(s => s.FRID.PRIM == Object.Feature.PRIM.A && (s.FRID.Geometry?.IsValid ?? false)).ToList();
            foreach (var s57ObjectItem in s57DEPAREs)
            {
                if (s57Object.FRID.Geometry.CoveredBy(s57ObjectItem.FRID.Geometry))
                {
                    fridsOverlaped.Add(s57ObjectItem.FRID);
                }
                else if (s57Object.FRID.Geometry.Crosses(s57ObjectItem.FRID.Geometry))
                {
                    var geometriNie = s57Object.FRID.Geometry.Intersection(s57ObjectItem.FRID.Geometry);
                    GeometryPartOfLine gpol = new GeometryPartOfLine();
                    gpol.GetPartLine(s57Object.FRID, geometriNie, out List<S57Lib.Object.Feature.FRID> frids, out List<S57Lib.Object.Spatial.VRID> vrids);
                    fridsOverlaped.AddRange(frids);
                    vridsOverlaped.AddRange(vrids);
                    fridsOverlaped.Add(s57ObjectItem.FRID);
                }
            }


            // The list is not deduplicated, so a FRID can appear more than once when several areas
            // yield it.
            if (fridsOverlaped.Count == 0) return null;

            return new SubmergedFeatureOnLand1() 
            { 
                FRIDS = new Tuple<Object.Feature.FRID, List<Object.Feature.FRID>>(s57Object.FRID, fridsOverlaped),
                VRIDRelatedObjects = vridsOverlaped
            };
        }
    }
}
