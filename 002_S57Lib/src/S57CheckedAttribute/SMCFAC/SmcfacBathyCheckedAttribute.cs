/*
 * Reports an SMCFAC area that coincides with or overlaps DEPARE, DRGARE or UNSARE areas. Check
 * runs only on a valid single polygon and compares it with each valid area of those classes in the
 * tree. Containment in either direction records the other area. A partial overlap also records the
 * facility's own feature records that GetPartArea finds for the intersection. One error pairs the
 * SMCFAC record with everything collected.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.SMCFAC
{
    using S57Lib.S57Objects;
    /// <summary>
    /// Cast a <see cref="SmcfacBathyCheckedAttribute"/> error if the area is bathymetric.
    /// </summary>
    public class SmcfacBathyCheckedAttribute : S57ObjectCheckedAttribute
    {

        internal override Error Check(S57Object s57Object)
        {
            S57Objects.SMCFAC smcfac = (S57Objects.SMCFAC)s57Object;

            // A missing or invalid geometry, or any non-Polygon type such as a MultiPolygon, ends
            // the check with no error.
            if (smcfac.FRID.Geometry?.IsValid != true || !(smcfac.FRID.Geometry is NetTopologySuite.Geometries.Polygon)) return null;

            List<S57Object> objects = smcfac.FRID.S57Tree.S57Objects
                .Where(s => (s is DEPARE || s is DRGARE || s is UNSARE) && s.FRID.Geometry?.IsValid == true).ToList();

            List<FRID> frids = new List<FRID>();
            foreach (var item in objects)
            {
                // Covers is tested both ways so containment counts whichever area is larger;
                // Overlaps then catches partial overlap, while areas that only touch match
                // neither.
                if (smcfac.FRID.Geometry.CoveredBy(item.FRID.Geometry) || smcfac.FRID.Geometry.Covers(item.FRID.Geometry))
                {
                    frids.Add(item.FRID);
                }
                else if (smcfac.FRID.Geometry.Overlaps(item.FRID.Geometry))
                {
                    var inter = smcfac.FRID.Geometry.Intersection(item.FRID.Geometry);
                    var partOfFRID = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();

                    partOfFRID.GetPartArea(smcfac.FRID, inter, out List<FRID> frIDS, out List<Object.Spatial.VRID> vRIDS);

                    frids.AddRange(frIDS);
                    frids.Add(item.FRID);
                }
            }

            if (frids.Count > 0)
            {
                return new S57ObjectError.SMCFAC.SmcfacBathy()
                {
                    FRIDS = new Tuple<FRID, List<FRID>>(smcfac.FRID, frids)
                };
            }

            return null;
        }


    }
}
