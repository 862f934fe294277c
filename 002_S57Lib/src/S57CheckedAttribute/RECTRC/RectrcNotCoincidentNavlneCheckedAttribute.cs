/*
 * Reports a RECTRC whose CATTRK is 1 when its geometry coincides with no NAVLNE whose CATNAV is 3.
 * Check returns null for invalid or missing geometry, for any other CATTRK, or as soon as one such
 * NAVLNE coincides; otherwise it returns a RectrcNotCoincidentNavlne for the object.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.RECTRC;

namespace S57Lib.S57CheckedAttribute.RECTRC
{
    using S57Lib.S57Objects;
    public class RectrcNotCoincidentNavlneCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.Geometry?.IsValid != true)
            {
                return null;
            }

            var rectrc = (S57Objects.RECTRC)s57Object;


            if (rectrc.CATTRK != 1)
            {
                return null;
            }

            //find all CATNAV = 3
            var featureAreas = s57Object.FRID.S57Tree.S57Objects.OfType<NAVLNE>().Where(n => n.CATNAV == 3).Where(n => n.FRID.Geometry?.IsValid == true).ToList();

            // With no qualifying NAVLNE in the tree the loop never runs and the error is always
            // returned.
            foreach (var ln in featureAreas)
            {
                if (S57Lib.Geomery.Coincident.IsCoincindent(s57Object.FRID, ln.FRID))
                {
                    return null;
                }
            }


            return new RectrcNotCoincidentNavlne { S57Object = s57Object };
        }
    }
}
