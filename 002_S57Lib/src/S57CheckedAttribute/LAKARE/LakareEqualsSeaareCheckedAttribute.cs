/*
 * Reports a LAKARE whose geometry is valid and equal, by Geometry.Equals, to the geometry of at
 * least one SEAARE in the same tree. Every matching SEAARE is collected as a related object in a
 * single LakareEqualsSeaare error.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LAKARE;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LAKARE
{
    /// <summary>
    /// Checks whether SEAARE exists at the same position
    /// </summary>
    public class LakareEqualsSeaareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LAKARE lakare = (S57Objects.LAKARE)s57Object;

            if (lakare.FRID.Geometry?.IsValid == true)
            {
                // SEAARE objects with a missing or invalid geometry are dropped before comparing.
                // If nothing matches, the list stays empty and the method falls through to null.
                var seaareObjects = s57Object.FRID.S57Tree.S57Objects.Where(s => s is S57Objects.SEAARE).Where(g => g.FRID.Geometry?.IsValid == true).ToList();
                var list = new List<S57Object>();
                foreach (var seaareObject in seaareObjects)
                {
                    if (lakare.FRID.Geometry.Equals(seaareObject.FRID.Geometry))
                    {
                        list.Add(seaareObject);
                    }
                }

                if (list.Count > 0)
                {
                    return new LakareEqualsSeaare { S57Object = lakare, RelatedObjects = list };
                }
            }
            return null;
        }
    }
}
