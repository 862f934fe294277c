namespace S57Lib.S57Attribute
{
    public class FUNCTNValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            // The range starts at 2, so code 1 fails along with any code above 42.
            return 2 <= i && i <= 42;
        }
    }
}
