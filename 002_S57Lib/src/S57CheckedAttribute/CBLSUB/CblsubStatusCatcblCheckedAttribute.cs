/*
 * Reports a CBLSUB whose STATUS contains 4 and that has a known CATCBL value; a missing STATUS, or
 * one without 4, returns null.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.CBLSUB;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.CBLSUB
{
    public class CblsubStatusCatcblCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var s57OObject = (S57Objects.CBLSUB) s57Object;
            if (s57OObject.STATUS == null) return null;
            if (s57OObject.STATUS != null && !s57OObject.STATUS.Contains(4)) return null;

            if (!s57OObject.Attributes.HasKnown(Attr.CATCBL)) return null;

            return new CblsubStatusCatcbl
                   {
                       S57Object = s57Object
                   };
        }
    }
}
