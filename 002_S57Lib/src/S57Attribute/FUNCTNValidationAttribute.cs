namespace S57Lib.S57Attribute
{
    public class FUNCTNValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // The range starts at 1; any code above 42 fails.
            return 1 <= i && i <= 42;
        }
    }
}
