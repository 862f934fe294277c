namespace S57Lib.S57Attribute
{
    public class CATROSValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // Each list element must lie between 1 and 14.
            return 1 <= i && i <= 14;
            // ALL other values are reserved.
        }
    }
}
