/*
 * Reports an error for a NAVLNE object, or for a RECTRC whose CATTRK is 2, when no C_AGGR
 * aggregation in the tree lists it as a member. Membership is found by matching an LNAM in any
 * C_AGGR's FFPTS against the object's FOID.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class RectrcNavlneNoCAggrCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {       
            var all_c_aggregations = s57Object.FRID.S57Tree.S57Objects.OfType<S57Objects.C_AGGR>().ToList();
            // A RECTRC with any other CATTRK value is not checked and returns null.
            if ((s57Object is S57Objects.RECTRC rectrc && rectrc.CATTRK == 2) || s57Object is S57Objects.NAVLNE)
            {
                foreach (var item in all_c_aggregations)
                {
                    // C_AGGR objects without FFPTS are passed over, and the first matching pointer
                    // ends the search with no error.
                    if (item.FRID.FFPTS != null)
                        foreach (var ffpt  in item.FRID.FFPTS)
                        {
                            if (ffpt.LNAM.Equals(s57Object.FRID.FOID))
                            {
                                // if a object is a member of C_AGGR
                                return null;
                            }
                        }
                }
                // no C_AGGR has the RECTRC or NAVLNE object as a member
                return new RectrcNavlneNoCAggr() { S57Object = s57Object };
            }
            else
            {
                return null;
            }

        }
    }
}
