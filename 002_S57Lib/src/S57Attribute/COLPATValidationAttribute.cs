/*
 * Accepts a list only if every code in it lies between 1 and 6.
 */
namespace S57Lib.S57Attribute
{
    public class COLPATValidationAttribute : ListValidationAttribute
    {

        protected override bool Check(int i)
        {
            return 1 <= i && i <= 6;
        }
    }
}
