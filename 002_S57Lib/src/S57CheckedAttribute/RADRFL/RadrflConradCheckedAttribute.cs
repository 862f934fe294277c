/*
 * Reports a point object whose position is covered by an area or point of any class that has a
 * CONRAD property.
 */
using System.Reflection;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.RADRFL;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.RADRFL
{
    public class RadrflConradCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// An object counts as able to carry CONRAD when its runtime type has a CONRAD property.
        /// The property's value is not read.
        /// </summary>
        private bool AllowableConrad(S57Object s57Object)
        {
            var allowableConrad = s57Object.GetType().GetProperty(Attr.CONRAD.ToString());
            if (allowableConrad != null) return true;
            return false;
        }


        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.PRIM != PRIM.P) return null;
            if (!(s57Object.FRID.Geometry?.IsValid ?? false)) return null;
            // Candidates must be areas or points with valid geometry. Lines are left out.
            var listCheck = s57Object.FRID.S57Tree.S57Objects
                .Where(s => AllowableConrad(s))
                .Where(s => s.FRID.PRIM == PRIM.A || s.FRID.PRIM == PRIM.P)
                .Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();
            var list = new List<S57Object>();
            foreach (var s in listCheck)
            {
                // CoveredBy includes lying on an area's boundary and, for point candidates,
                // sharing the same position.
                if (s57Object.FRID.Geometry.CoveredBy(s.FRID.Geometry))
                {
                    list.Add(s);
                }
            }
            if (list.Count > 0) return new RadrflConrad { S57Object = s57Object, RelatedObjects = list };
            return null;
        }
    
    }
}
