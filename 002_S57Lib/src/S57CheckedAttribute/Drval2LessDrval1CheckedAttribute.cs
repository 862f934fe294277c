/*
 * Reports Drval2LessDrval1 for an object implementing IDrval when both DRVAL1 and DRVAL2 are set
 * and DRVAL2 is the smaller.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// DRVAL2 : WARNING - DRVAL2 smaller than DRVAL1
    /// </summary>
    public class Drval2LessDrval1CheckedAttribute : S57ObjectCheckedAttribute 
    {
        internal override Error? Check(S57Object s57Object)
        {
            if (s57Object is IDrval drval)
            {
                //DRVAL1 and DRVAL2 exist, DRVAL1 < DRVAL2
                if (drval.DRVAL1 is not null)
                {
                    if (drval.DRVAL2 is not null)
                    {
                        // Equal values pass: DRVAL1 10 and DRVAL2 5 give an error, while 10 and 10
                        // do not. A missing value skips the check.
                        if (drval.DRVAL2 < drval.DRVAL1)
                        {
                            return new Drval2LessDrval1
                            {
                                S57Object = s57Object
                            };
                        }
                    }
                }
            }
            return null;
        }
    }
}
