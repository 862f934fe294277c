/*
 * Accepts a list whose codes all lie in 1–18, except 10, 12, 13, 15 and 16. The switch rejects
 * these excluded codes before the range test.
 */
namespace S57Lib.S57Attribute
{
    public class NATSURValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            switch (i)
            {
                case 10:
                case 12:
                case 13:
                case 15:
                case 16:
                    return false;
            }
            return 1 <= i && i <= 18;
        }
    }
}
