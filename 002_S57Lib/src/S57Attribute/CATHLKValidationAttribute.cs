namespace S57Lib.S57Attribute
{
    public class CATHLKValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // Each list element must lie between 1 and 5.
            return 1 <= i && i <= 5;
            // ALL other values are reserved.
        }
    }

}
