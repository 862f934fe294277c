/*
 * Reports a missing SCAMIN on a submarine pipeline when the tree's ScaminPolicy is enabled. The
 * object must be allowed to carry SCAMIN and not excused from it. SCAMIN is read via reflection,
 * so types without such a property are ignored. When ScaminScale returns 3, the error lists
 * related areas. These are the object's DEPARES and DRGARES looked up by NAME, plus area UNSAREs
 * that cover or cross its geometry.
 */
using System.Reflection;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.Scamin;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.PIPSOL
{
    using S57Lib.S57Objects;
    public class PipsolScaminNotDefinedCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // No checking happens unless ScaminPolicy is set on the tree.
            if (!s57Object.FRID.S57Tree.ScaminPolicy) return null;
            PropertyInfo scamin = s57Object.GetType().GetProperty(Attr.SCAMIN.ToString());
            if (scamin == null) return null;
            // Any non-null SCAMIN value passes. Only an absent value leads on.
            uint? value = (uint?)scamin.GetValue(s57Object, null);
            if (!value.HasValue)
            {
                // Both exemptions are tested, so an object that may omit SCAMIN passes, and so
                // does one that must not have it.
                if (!s57Object.ScaminMayNotUsed() && !s57Object.ScaminNotPermitted())
                {
                    if (s57Object.ScaminScale() == 3)
                    {
                        var list = new List<S57Object>();
                        if (s57Object.DEPARES() != null)
                        {
                            foreach (var depare in s57Object.DEPARES())
                            {
                                // Each depth or dredged area reference is resolved through the
                                // tree's name index before being added.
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
                        // The UNSARE candidates depend on both geometries being valid. An invalid
                        // pipeline geometry yields no UNSARE candidates.
                        var listCheckUNSARE = s57Object.FRID.S57Tree.S57Objects.Where(u => u is UNSARE && u.FRID.PRIM == PRIM.A && (u.FRID.Geometry?.IsValid ?? false) &&
                                                                                 (s57Object.FRID.Geometry?.IsValid ?? false)).ToList();
                        foreach (var unsare in listCheckUNSARE)
                        {
                            // CoveredBy also accepts a pipeline lying on the UNSARE boundary, and
                            // Crosses catches one passing partly through it.
                            if (s57Object.FRID.Geometry.CoveredBy(unsare.FRID.Geometry) ||
                                s57Object.FRID.Geometry.Crosses(unsare.FRID.Geometry))
                            {
                                list.Add(unsare);
                            }
                        }
                        // Distinct keeps each related object once in the error.
                        return new ScaminNotDefined { S57Object = s57Object, RelatedObjects = list.Distinct().ToList() };
                    }
                    // Any other ScaminScale result gives an error without related objects.
                    return new ScaminNotDefined { S57Object = s57Object };
                }
            }
            return null;
        }
    }
}
