/*
 * Check passes 1 through 6 and 8; 7, zero, negatives and anything above 8 fail.
 */
namespace S57Lib.S57Attribute
{
    public sealed class CATAIRValidationAttribute : ListValidationAttribute
    {
        protected override bool Check(int i)
        {
            return (1 <= i && i <= 6) || i == 8;
            // ALL other values are reserved.
        }
    }
}
