/*
 * Reports a UWTROC with no SCAMIN value when the tree's SCAMIN policy is on and the object's
 * ScaminMayNotUsed and ScaminNotPermitted checks both return false. When ScaminScale returns 2,
 * the rock's Obstrns result is attached as related objects.
 */
using S57Lib.Object;
using S57Lib.S57ObjectError.Scamin;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.UWTROC;

public class UwtrocScaminNotDefinedCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Errors.Error? Check(S57Object s57Object)
    {
        // Only an explicit false disables the check.
        if (s57Object.FRID.S57Tree.ScaminPolicy == false) return null;
       if (!(s57Object is S57Lib.S57Objects.UWTROC uWTROC)) return null;
        // SCAMIN is looked up by property name, and a type without that property yields no error.
        var piSCAMIN = s57Object.GetType().GetProperty(S57Attribute.Attr.SCAMIN.ToString());

        if (piSCAMIN == null) return null;
        var scamin = (uint?)piSCAMIN.GetValue(s57Object);
        if (scamin == null && s57Object.ScaminMayNotUsed() == false &&
            s57Object.ScaminNotPermitted() == false)
        {

            // Both branches return the same error type and differ only in whether related objects
            // are attached.
            if (s57Object.ScaminScale() == 2)
            {
                return new ScaminNotDefined()
                {
                    S57Object = s57Object,
                    RelatedObjects = uWTROC.Obstrns()
                };
            }
            return new ScaminNotDefined()
            {
                S57Object = s57Object
            };
        }

        return null;
    }
}
