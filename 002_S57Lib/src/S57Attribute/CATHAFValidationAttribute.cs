/*
 * Check passes 1 through 13 except 2, which is rejected before the range test runs.
 */
namespace S57Lib.S57Attribute
{
    public class CATHAFValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            if (i == 2)
            {
                return false;
            }

            return 1 <= i && i <= 13;
            // ALL other values are reserved.
        }
    }

}
