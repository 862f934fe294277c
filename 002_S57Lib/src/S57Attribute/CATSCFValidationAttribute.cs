namespace S57Lib.S57Attribute
{
    public class CATSCFValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // Each list element must lie between 1 and 33.
            return 1 <= i && i <= 33;
            // ALL other values are reserved.
        }
    }
}
