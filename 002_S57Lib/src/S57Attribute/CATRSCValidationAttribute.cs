/*
 * Check passes 1 through 8 except 3, which is rejected before the range test runs.
 */
namespace S57Lib.S57Attribute
{
    public class CATRSCValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            if (i == 3)
            {
                return false;
            }

            return 1 <= i && i <= 8;
            // ALL other values are reserved.
        }
    }
}
