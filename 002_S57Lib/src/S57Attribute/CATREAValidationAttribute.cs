/*
 * Check passes 1 through 28 except 2, 3, 11, 13 and 15 to 17, which are excluded before the range
 * test.
 */
namespace S57Lib.S57Attribute
{
    public class CATREAValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            if (i == 2 || i == 3 || i == 11 || i == 13 || (15 <= i && i <= 17))
            {
                return false;
            }

            return 1 <= i && i <= 28;
            // ALL other values are reserved.
        }
    }
}
