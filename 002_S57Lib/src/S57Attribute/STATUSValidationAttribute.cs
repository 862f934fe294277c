/*
 * Accepts a list whose codes all lie in 1–18, with 10 rejected.
 */
namespace S57Lib.S57Attribute
{
    public class STATUSValidationAttribute : ListValidationAttribute
    {

        protected override bool Check(int i)
        {
            if (i == 10)
                return false;
            return 1<=i && i<=18;
        }
    }
}
