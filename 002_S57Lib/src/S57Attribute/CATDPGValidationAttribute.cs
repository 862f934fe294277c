namespace S57Lib.S57Attribute
{
    public class CATDPGValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // Code 1 is rejected, and list elements must lie between 2 and 6.
            return 2 <= i && i <= 6;
            // ALL other values are reserved.
        }
    }
}
