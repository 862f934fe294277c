/*
 * Accepts null, or a boxed int from 1 to 29 other than 21, 22 and 24. For example, 23 passes and
 * 24 fails.
 */
namespace S57Lib.S57Attribute
{
    public class LITCHRValidationAttribute : IntValidationAttribute
    {

        public override bool IsValid(object value)
        {
            if (value ==null)
                return true;
            int i = (int)value;
            if ((21 <= i && i <= 22) || i == 24)
                return false;
            return 1 <= i && i <= 29;
        }
    }
}
