namespace S57Lib.S57Attribute
{
    public class CATOFPValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // Each list element must lie between 1 and 10.
            return 1 <= i && i <= 10;
            // ALL other values are reserved.
        }
    }
}
