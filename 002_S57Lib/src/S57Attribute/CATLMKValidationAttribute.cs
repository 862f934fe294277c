namespace S57Lib.S57Attribute
{
    public class CATLMKValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // Each list element must lie between 1 and 21.
            return 1 <= i && i <= 21;
            // ALL other values are reserved.
        }
    }
}
