/*
 * Reports CondtnNoSordat when CONDTN holds 1, 3 or 5 and SORDAT is absent or unknown.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// SORDAT : ERROR - Mandatory when CONDTN is contains 1, 3 or 5.
    /// When condtion established or existed.
    /// </summary>
    public class CondtnNoSordatCheckedAttribute : S57ObjectCheckedAttribute 
    {
        internal override Error? Check(S57Object s57Object)
        {
            if (!s57Object.Attributes.HasKnown(Attr.CONDTN))
                return null;

            //1 under construction, 3 under reclamation, 5 submerged
            string condtn = s57Object.Attributes[Attr.CONDTN];
            // The raw attribute string is compared exactly, so only a single value of 1, 3 or 5
            // triggers the check.
            if(condtn != "1" && condtn != "3"  && condtn != "5")
                return null;

            S57Object.AttributeDictionary attributes = s57Object.Attributes;
            // Both an unknown SORDAT and a missing one are reported.
            if (attributes.HasUnknown(Attr.SORDAT) || !attributes.Has(Attr.SORDAT))
            {
                return new CondtnNoSordat
                {
                    S57Object = s57Object
                };
            }
            return null;
        }
    }
}
