/*
 * Accepts a list whose codes all lie in 1–56, with 38 rejected.
 */
namespace S57Lib.S57Attribute
{
    public class CATSPMValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            if (i == 38)
                return false;
            return 1 <= i && i <= 56;
        }
    }
}
