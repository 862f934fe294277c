namespace S57Lib.S57Attribute
{
    public class CATCHPValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            // This throws on null, and only code 1 is allowed.
            return (int)value == 1;
            // ALL other values are reserved.
        }
    }
}
