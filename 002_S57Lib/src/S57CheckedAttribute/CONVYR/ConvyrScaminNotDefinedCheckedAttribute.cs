/*
 * Reports a missing SCAMIN when the tree's SCAMIN policy is on and the object's type has a SCAMIN
 * property that is null, unless the object says SCAMIN may not be used or is not permitted.
 * Objects whose ScaminScale() is 4 get related objects attached: the DEPARES and DRGARES entries
 * looked up by NAME in the tree, plus any area UNSARE spatially related to the object. Every other
 * object gets a bare error.
 */
using S57Lib.S57Attribute;
using System.Reflection;

namespace S57Lib.S57CheckedAttribute.CONVYR
{
    /// <summary>
    /// A SCAMIN checked attribute
    /// </summary>
    public class ConvyrScaminNotDefinedCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Checks for scale minimum issues in CONVYR
        /// </summary>
        /// <param name="s57Object">Acceptable object types for this object check: CONVYR</param>
        /// <returns>An error if any were detected.</returns>
        internal override Errors.Error Check(S57Objects.S57Object s57Object)
        {
            // With the policy off, no object is checked.
            if (!s57Object.FRID.S57Tree.ScaminPolicy)
                return null;

            //Skip object types that don't have this attribute
            PropertyInfo scaminPI = s57Object.GetType().GetProperty(Attr.SCAMIN.ToString());
            // The property is found by reflection on the runtime type, so a class without a SCAMIN
            // property is skipped rather than treated as missing.
            if (scaminPI == null) return null;
            // The cast needs the property to hold a uint? or uint value.
            uint? scamin = (uint?)scaminPI.GetValue(s57Object);

            if (scamin == null && !s57Object.ScaminMayNotUsed() && !s57Object.ScaminNotPermitted())
            {
                // Only scale 4 builds the list of related objects; every other scale falls through
                // to the plain error below.
                if (s57Object.ScaminScale() == 4) //Scamin 4
                {
                    List<S57Objects.S57Object> relatedObject = new();

                    //Add depth areas
                    if (s57Object.DEPARES() != null)
                        foreach (var item in s57Object.DEPARES())
                        {
                            S57Objects.S57Object depare = s57Object.FRID.S57Tree.S57ObjectsNAME[item.NAME];
                            relatedObject.Add(depare);
                        }

                    //Add dredged areas
                    if (s57Object.DRGARES() != null)
                        foreach (var item in s57Object.DRGARES())
                        {
                            S57Objects.S57Object drgare = s57Object.FRID.S57Tree.S57ObjectsNAME[item.NAME];
                            relatedObject.Add(drgare);
                        }

                    // The filter tests the object's own geometry first, so an object without valid
                    // geometry gets no UNSARE. A candidate must be a valid area UNSARE, and it is
                    // kept if the object is covered by it, covers it, overlaps it or crosses it.
                    foreach (S57Objects.S57Object aggregatedObject in s57Object.FRID.S57Tree.S57Objects
                        .Where(s =>
                            s57Object.FRID.Geometry?.IsValid == true &&
                            s is S57Objects.UNSARE && s.FRID.PRIM == Object.Feature.PRIM.A && s.FRID.Geometry?.IsValid == true)
                        )
                    {
                        // Only reached when the object's own geometry is present and valid.
                        if (s57Object.FRID.Geometry.CoveredBy(aggregatedObject.FRID.Geometry) ||
                            s57Object.FRID.Geometry.Overlaps(aggregatedObject.FRID.Geometry) ||
                            s57Object.FRID.Geometry.Crosses(aggregatedObject.FRID.Geometry) ||
                            s57Object.FRID.Geometry.Covers(aggregatedObject.FRID.Geometry))
                            relatedObject.Add(aggregatedObject);
                    }

                    // Distinct drops an object added twice, for example a NAME that appears more
                    // than once in DEPARES.
                    return new S57ObjectError.Scamin.ScaminNotDefined()
                    {
                        S57Object = s57Object,
                        RelatedObjects = relatedObject.Distinct().ToList()
                    };
                }
                return new S57ObjectError.Scamin.ScaminNotDefined()
                {
                    S57Object = s57Object
                };
            }
            return null;
        }
    }
}
