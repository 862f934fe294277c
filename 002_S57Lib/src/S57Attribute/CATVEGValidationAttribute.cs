/*
 * Accepts a list whose codes all lie in 1–22, except 2, 8 and 9. These three are rejected by the
 * switch before the range test.
 */
namespace S57Lib.S57Attribute
{
    public class CATVEGValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            switch (i)
            {
                case 2:
                case 8:
                case 9:
                    return false;
            }
            return 1 <= i && i <= 22;
        }
    }
}
