/*
 * Reports DatstaDatend when an object has known DATSTA and DATEND values and the start does not
 * compare as earlier than the end.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// DATEND : ERROR - Ending date precede stating date.
    /// </summary>
    public class DatstaDatendCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error? Check(S57Object s57Object)
        {
            var attributes = s57Object.Attributes;
            if (!attributes.HasKnown(Attr.DATSTA))
                return null;
            if(!attributes.HasKnown(Attr.DATEND))
                return null;
            // Passes only for a negative Compare result, so identical start and end dates are
            // reported too.
            if(S57Objects.IBaseDate.Compare(attributes[Attr.DATSTA],attributes[Attr.DATEND]) < 0)
                return null;

            return new DatstaDatend() 
            { 
                S57Object = s57Object
            };
        }
    }
}
