/*
 * Flags every feature outside group 1 whose FRID.GRUP is not 2; objects for which IsGroup1 is true
 * are never reported here, whatever their GRUP.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    internal class FeatNotGroup2CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.IsGroup1())
                return null;

            if (s57Object.FRID.GRUP != 2)
            {
                return new FeatNotGroup2()
                {
                    S57Object = s57Object
                };
            }
            return null;
        }
    }
}
