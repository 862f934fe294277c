namespace S57Lib.S57Attribute
{
    public class CATLITValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // Codes 2 and 3 are rejected. The accepted codes are 1 and 4 to 20.
            return i == 1 || (4 <= i && i <= 20);
            // ALL other values are reserved.
        }
    }
}
