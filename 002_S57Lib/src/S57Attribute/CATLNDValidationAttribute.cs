namespace S57Lib.S57Attribute
{
    public class CATLNDValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // Each list element must lie between 1 and 20.
            return 1 <= i && i <= 20;
            // ALL other values are reserved.
        }
    }
}
