/*
 * Requires at least one of CATREA or RESTRN on a RESARE. The public static Check does the presence
 * test with Attributes.Has and can be called on its own; the override casts the object, calls it,
 * and turns a false result into a RequiredField error titled OneOfMandAttr.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57CheckedAttribute.RESARE
{
    public class CATREARESTRNValidationAttribute : S57ObjectCheckedAttribute
    {
        public static bool Check(S57Objects.RESARE rESARE)
        {
            // At least one of CATREA or RESTRN needs to be encoded for RESARE

            if (rESARE.Attributes.Has(Attr.CATREA) || rESARE.Attributes.Has(Attr.RESTRN))
            {
                return true;
            }

            return false;
        }

        internal override Error Check(S57Object s57Object)
        {
            var rcid = s57Object.FRID.RCID;

            // A non-RESARE object makes this cast throw.
            if (!Check((S57Objects.RESARE)s57Object))
            {
                return new RequiredField("RESARE", "CATREA RESTRN") 
                { 
                    SpecialXmlMessage = "At least one of CATREA or RESTRN needs to be encoded for RESARE.", 
                    S57Object = s57Object, 
                    SpecialTitle = "OneOfMandAttr" 
                };
            }

            return null;
        }
       
    }
}
