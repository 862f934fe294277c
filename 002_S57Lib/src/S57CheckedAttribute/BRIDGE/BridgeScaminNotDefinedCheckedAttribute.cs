/*
 * Reports a ScaminNotDefined error for an object with no SCAMIN value when the tree's ScaminPolicy
 * is on and neither ScaminMayNotUsed nor ScaminNotPermitted is true. SCAMIN is read by reflection,
 * so types without that property are skipped. When ScaminScale returns 4, the error also lists the
 * objects named by DEPARES and DRGARES, plus every valid UNSARE area the object's geometry relates
 * to in one of four ways. For any other scale the error carries only the object.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using System.Reflection;
using FirstError = S57Lib.S57ObjectError.Scamin.ScaminNotDefined;

namespace S57Lib.S57CheckedAttribute.BRIDGE
{
    using S57Lib.S57Objects;
    public class BridgeScaminNotDefinedCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {

            var rcid = s57Object.FRID.RCID;
            PropertyInfo scaminProperty;
            uint? scamin;

            if (!s57Object.FRID.S57Tree.ScaminPolicy)
                return null;
            // The property is looked up by the name of the enum member; a type without it gives
            // null and is skipped below.
            scaminProperty = s57Object.GetType().GetProperty(Attr.SCAMIN.ToString());
            if (scaminProperty == null)
                return null;
            // Unboxing to uint? works only for a boxed uint or null; a property of any other type
            // makes this cast throw.
            scamin = (uint?)scaminProperty.GetValue(s57Object);
            if (!scamin.HasValue && !s57Object.ScaminMayNotUsed() && !s57Object.ScaminNotPermitted())
            {
                if (s57Object.ScaminScale() == 4)
                {
                    var related = new List<S57Object>();
                    if (s57Object.DEPARES() != null)
                        foreach (var a in s57Object.DEPARES())
                        {
                            // Each referenced NAME is resolved through the tree's name index into
                            // the full object that goes into the error.
                            var related1 = s57Object.FRID.S57Tree.S57ObjectsNAME[a.NAME];
                            related.Add(related1);
                        }
                    if (s57Object.DRGARES() != null)
                        foreach (var a in s57Object.DRGARES())
                        {
                            var related1 = s57Object.FRID.S57Tree.S57ObjectsNAME[a.NAME];
                            related.Add(related1);
                        }
                    var unsared = s57Object.FRID.S57Tree.S57Objects.
                        Where(u => u is UNSARE && u.FRID.PRIM == Object.Feature.PRIM.A && (u.FRID.Geometry?.IsValid ?? false)).
                        ToList();
                    foreach (var a in unsared)
                    {
                        // This test sits inside the loop, so an invalid object geometry stops the
                        // search at the first UNSARE, and no UNSARE is then added.
                        if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                            break;
                        // Covers is the reverse of CoveredBy, so an UNSARE lying inside the object
                        // also counts, not only one containing it.
                        if (s57Object.FRID.Geometry.CoveredBy(a.FRID.Geometry) ||
                            s57Object.FRID.Geometry.Overlaps(a.FRID.Geometry) ||
                            s57Object.FRID.Geometry.Crosses(a.FRID.Geometry) ||
                            s57Object.FRID.Geometry.Covers(a.FRID.Geometry))
                        {
                            related.Add(a);
                            continue;
                        }
                    }
                    // Distinct drops repeated entries, such as the same area referenced more than
                    // once by name.
                    return new FirstError { S57Object = s57Object, RelatedObjects = related.Distinct().ToList() };
                }

                return new FirstError { S57Object = s57Object };
            }
            return null;
        }
    }
}
