/*
 * Accepts a list whose codes all lie in 1–4 other than 3, so only 1, 2 and 4.
 */
namespace S57Lib.S57Attribute
{
    public class SURTYPValidationAttribute : ListValidationAttribute
    {

        protected override bool Check(int i)
        {
            if (i == 3)
                return false;
            return 1 <= i && i <= 4;
        }
    }
}
