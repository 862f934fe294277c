/*
 * Reports an object that has no SCAMIN value when the tree's ScaminPolicy is on, unless
 * ScaminMayNotUsed or ScaminNotPermitted holds for it. SCAMIN is read by reflection, so any object
 * type with a SCAMIN property can be checked, and types without one are skipped. When ScaminScale
 * returns 4, the error also lists related objects: those named by DEPARES and DRGARES, looked up
 * by NAME, and any area UNSARE that the object is covered by or crosses. Otherwise the error names
 * only the object.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.Scamin;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.CBLOHD
{
    using S57Lib.S57Objects;
    public class CblohdScaminNotDefinedCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if(!s57Object.FRID.S57Tree.ScaminPolicy) return null;

            var pi = s57Object.GetType().GetProperty( "SCAMIN");
            if(pi == null) return null;

            // The cast expects the property to hold a uint or null.
            var xx = (uint?) pi.GetValue(s57Object);
            if (!xx.HasValue && !s57Object.ScaminMayNotUsed()  && !s57Object.ScaminNotPermitted())
            {
                //C-1- 5.3.4.1.1 12-3 
                if (s57Object.ScaminScale() == 4)
                {
                    var ss57Objects = new List<S57Object>();

                    if (s57Object.DEPARES() != null)
                        foreach (var depare in s57Object.DEPARES())
                        {
                            // Each DEPARE is resolved to its tree object through its NAME key.
                            var ss = s57Object.FRID.S57Tree.S57ObjectsNAME[depare.NAME];
                            ss57Objects.Add(ss);
                        }

                    if (s57Object.DRGARES() != null)
                        foreach (var drgare in s57Object.DRGARES())
                        {
                            var ss = s57Object.FRID.S57Tree.S57ObjectsNAME[drgare.NAME];
                            ss57Objects.Add(ss);
                        }

                    // The object's own geometry validity is tested inside the filter, so an object
                    // with invalid geometry adds no UNSARE at all.
                    foreach (var unsare in s57Object.FRID.S57Tree.S57Objects.Where(u =>
                                 u is UNSARE && u.FRID.PRIM == PRIM.A && (u.FRID.Geometry?.IsValid ?? false) &&
                                 (s57Object.FRID.Geometry?.IsValid ?? false)))
                        if (s57Object.FRID.Geometry.CoveredBy(unsare.FRID.Geometry) ||
                            s57Object.FRID.Geometry.Crosses(unsare.FRID.Geometry))
                            ss57Objects.Add(unsare);

                    // Distinct stops an object from being listed twice when it is reached by more
                    // than one of the three searches.
                    return new ScaminNotDefined
                           {
                               S57Object       = s57Object,
                               RelatedObjects = ss57Objects.Distinct().ToList()
                           };
                }

                return new ScaminNotDefined
                       {
                           S57Object = s57Object
                       };
            }

            return null;
        }
    }
}
