/*
 * Reports a missing SCAMIN on objects of this check when the tree's ScaminPolicy is on and the
 * object neither may omit SCAMIN nor forbids it. SCAMIN is read through reflection, so a type
 * without a SCAMIN property is skipped. When ScaminScale returns 4, the error also lists related
 * areas: the object's DEPARES and DRGARES, resolved by NAME in the tree, plus area UNSAREs it lies
 * in or crosses.
 */
using System.Reflection;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.Scamin;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.PIPOHD
{
    using S57Lib.S57Objects;
    public class PipohdScaminNotDefinedCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // With the policy off, no object is checked at all.
            if (!s57Object.FRID.S57Tree.ScaminPolicy) return null;
            PropertyInfo scamin = s57Object.GetType().GetProperty(Attr.SCAMIN.ToString());
            if (scamin == null) return null;
            // The property is read as uint?, and only a null value continues.
            uint? value = (uint?)scamin.GetValue(s57Object, null);
            if (!value.HasValue)
            {
                // Objects for which SCAMIN may not be used, or is not permitted, pass even without
                // it.
                if (!s57Object.ScaminMayNotUsed() && !s57Object.ScaminNotPermitted())
                {
                    if (s57Object.ScaminScale() == 4)
                    {
                        var list = new List<S57Object>();
                        if (s57Object.DEPARES() != null)
                        {
                            foreach (var depare in s57Object.DEPARES())
                            {
                                // The NAME lookup resolves each referenced entry to the S57Object
                                // stored in the tree under that name.
                                var s = s57Object.FRID.S57Tree.S57ObjectsNAME[depare.NAME];
                                list.Add(s);
                            }
                        }

                        if (s57Object.DRGARES() != null)
                        {
                            foreach (var drgare in s57Object.DRGARES())
                            {
                                var s = s57Object.FRID.S57Tree.S57ObjectsNAME[drgare.NAME];
                                list.Add(s);
                            }
                        }
                        // Only area UNSAREs with valid geometry are taken, and only if the checked
                        // object's own geometry is valid. Otherwise the list is empty.
                        var listCheckUNSARE = s57Object.FRID.S57Tree.S57Objects.Where(u => u is UNSARE && u.FRID.PRIM == PRIM.A && (u.FRID.Geometry?.IsValid ?? false) &&
                                                                                 (s57Object.FRID.Geometry?.IsValid ?? false)).ToList();
                        foreach (var unsare in listCheckUNSARE)
                        {
                            if (s57Object.FRID.Geometry.CoveredBy(unsare.FRID.Geometry) ||
                                s57Object.FRID.Geometry.Crosses(unsare.FRID.Geometry))
                            {
                                list.Add(unsare);
                            }
                        }
                        // Distinct drops an object added more than once, for example one reached
                        // through both DEPARES and DRGARES.
                        return new ScaminNotDefined { S57Object = s57Object, RelatedObjects = list.Distinct().ToList() };
                    }
                    // For other ScaminScale results, the error names the object alone.
                    return new ScaminNotDefined { S57Object = s57Object };
                }
            }
            return null;
        }
    }
}
