namespace S57Lib.S57Attribute
{
    public sealed class CATBRGValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // Each list element must lie between 1 and 12.
            return (1 <= i && i <= 12);
            // ALL other values are reserved.
        }
    }

}
