/*
 * Flags an area feature whose WATLEV equals 3 when it meets land. It collects each valid LNDARE
 * area, and each valid DEPARE area with DRVAL2 of 0 or less, that contains the feature, lies
 * within it or partly overlaps it. It returns one error pairing the feature's FRID with those
 * FRIDs, and null when the feature is not a valid area, lacks WATLEV, has another WATLEV value or
 * matches nothing.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.SubmergedFeatureOnLand;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute.SubmergedFeatureOnLand
{
    using S57Lib.S57Objects;
    public class SubmergedFeatureOnLand3CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Lib.S57Objects.S57Object s57Object)
        {
            if(s57Object.FRID.PRIM != PRIM.A)
            {
                return null;
            }
            
            // A null geometry counts as invalid, so the Within, Overlaps and Intersection calls
            // below never run on null.
            if(!(s57Object.FRID.Geometry?.IsValid ?? false))
            {
                return null;
            }

            var type = s57Object.GetType();

            var watlev = type.GetProperty(Attr.WATLEV.ToString());

            if(watlev == null)
            {
                return null;
            }

            // An unset WATLEV comes back as null, and null != 3 is true, so such objects return
            // early.
            var watlevValue = (int?)watlev.GetValue(s57Object);

            var dropingKey = 3;

            if(watlevValue != dropingKey)
            {
                return null;
            }

            var frids = new List<FRID>();

            // Scans every object in the tree on each call; only valid area geometries take part in
            // the spatial tests.
            var lndAreList = s57Object.FRID.S57Tree.S57Objects
                             .Where(s => s is LNDARE)
                             .Where(s => s.FRID.PRIM == PRIM.A && (s.FRID.Geometry?.IsValid ?? false))
                             .ToList();

            foreach (var s in lndAreList)
            {
                // Containment in either direction counts the whole area; only when neither holds
                // is partial overlap tried, so each area enters through one branch at most.
                if(s57Object.FRID.Geometry.Within(s.FRID.Geometry) ||
                   s.FRID.Geometry.Within(s57Object.FRID.Geometry))
                {
                    frids.Add(s.FRID);
                }
                else if(s57Object.FRID.Geometry.Overlaps(s.FRID.Geometry))
                {
                    var geometry = s57Object.FRID.Geometry.Intersection(s.FRID.Geometry);

                    var g = new GeometryPartOfArea();

                    // Only the FRID list output is used; the second output is discarded.
                    g.GetPartArea(s57Object.FRID, geometry, out List<FRID> f, out _);

                    frids.AddRange(f);
                    frids.Add(s.FRID);
                }
            }


            // OfType keeps only DEPARE objects, which expose DRVAL2 directly, so no reflection is
            // needed here.
            var depareList = s57Object.FRID.S57Tree.S57Objects.OfType<DEPARE>()
                                 .Where(s => s.DRVAL2 <= 0)
                                 .Where(s => s.FRID.PRIM == PRIM.A && (s.FRID.Geometry?.IsValid ?? false))
                                 .ToList();

            foreach (var s in depareList)
            {
                // Same containment-then-overlap test as for land areas.
                if (s57Object.FRID.Geometry.Within(s.FRID.Geometry) ||
                   s.FRID.Geometry.Within(s57Object.FRID.Geometry))
                {
                    frids.Add(s.FRID);
                }
                else if (s57Object.FRID.Geometry.Overlaps(s.FRID.Geometry))
                {
                    var geometry = s57Object.FRID.Geometry.Intersection(s.FRID.Geometry);

                    var g = new GeometryPartOfArea();

                    g.GetPartArea(s57Object.FRID, geometry, out List<FRID> f, out _);

                    frids.AddRange(f);
                    frids.Add(s.FRID);
                }
            }


            // Nothing touched the feature, so no error.
            if (frids.Count == 0)
            {
                return null;
            }

            var error = new SubmergedFeatureOnLand3
                        {
                            FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids)
                        };

            return error;
        }
    }
}
