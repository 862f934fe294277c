/*
 * Reports a dock area whose geometry equals that of one or more sea areas in the same dataset
 * tree. Every SEAARE with valid geometry is compared using Geometry.Equals, and all matches go
 * into one error. An invalid dock geometry, or no match, gives null.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.DOCARE;

namespace S57Lib.S57CheckedAttribute.DOCARE
{
    using S57Lib.S57Objects;
    public class DocareEqualsSeaareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.DOCARE docare = (S57Objects.DOCARE)s57Object;
            if (docare.FRID.Geometry?.IsValid ?? false)
            {
                List<S57Object> seaares =
                    s57Object.FRID.S57Tree.S57Objects.Where(s => s is SEAARE).ToList();

                List<S57Object> relatedObjects = new List<S57Object>();
                // A dock area matching two sea areas yields a single error whose RelatedObjects
                // holds both of them.
                foreach (S57Object seaare in seaares)
                {
                    if ((seaare.FRID.Geometry?.IsValid ?? false) && (docare.FRID.Geometry.Equals(seaare.FRID.Geometry)))
                    {
                        relatedObjects.Add(seaare);
                    }
                }

                if (relatedObjects.Count > 0)
                {
                    return new DocareEqualsSeaare
                    {
                        S57Object = s57Object,
                        RelatedObjects = relatedObjects
                    };
                }
            }

            return null;
        }
    }
}
