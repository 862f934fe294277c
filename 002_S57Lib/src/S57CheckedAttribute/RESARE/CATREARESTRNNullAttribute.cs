/*
 * Reports a RESARE on which neither CATREA nor RESTRN has a value according to
 * Attributes.HasKnown, returning one MandAttrVal naming both attributes; a known value for either
 * one is enough to pass.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;





namespace S57Lib.S57CheckedAttribute.RESARE
{
    public class CATREARESTRNNullAttribute : S57ObjectCheckedAttribute
    {

        internal override Error Check(S57Object s57Object)
        {
           
            var p = (S57Objects.RESARE)s57Object;

            if (!p.Attributes.HasKnown(Attr.CATREA) && !p.Attributes.HasKnown(Attr.RESTRN))
            {
                return new MandAttrVal("CATREA RESTRN") 
                { 
                    SpecialXmlMessage = "Mandatory attributes CATREA and RESTRN have not been encoded with a value.", 
                    S57Object = s57Object
                };
            }

            return null;
        }
    }
}
