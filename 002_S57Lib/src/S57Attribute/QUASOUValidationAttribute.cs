/*
 * Accepts a list only if every code in it lies between 1 and 11.
 */
namespace S57Lib.S57Attribute
{
    public class QUASOUValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            return 1 <= i && i <= 11;
        }
    }
}
