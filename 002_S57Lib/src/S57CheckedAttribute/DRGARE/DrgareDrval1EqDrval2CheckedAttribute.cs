/*
 * Reports a dredged area whose DRVAL1 and DRVAL2 are both known and equal.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.DRGARE;

namespace S57Lib.S57CheckedAttribute.DRGARE
{
    /// <summary>
    /// The attributes DRVAL1 and DRVAL2 should represent a non-zero difference of depth values.
    /// </summary>
    public class DrgareDrval1EqDrval2CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.DRGARE drgare = (S57Objects.DRGARE) s57Object;
            S57Object.AttributeDictionary attrs = drgare.Attributes;

            // If either value is unknown, the check is skipped, so an area with DRVAL1 set and
            // DRVAL2 missing gives no error.
            if (!attrs.HasKnown(Attr.DRVAL1))
                return null;

            if (!attrs.HasKnown(Attr.DRVAL2))
                return null;

            // For example, DRVAL1 5 with DRVAL2 5 reaches the error, while 5 with 7 returns null.
            if (drgare.DRVAL1 != drgare.DRVAL2)
                return null;

            return new DrgareDrval1EqDrval2
            {
                S57Object = s57Object
            };
        }
    }
}
