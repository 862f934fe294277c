/*
 * The switch accepts exactly 1, 5 and 8; every other int fails, and a null value makes the cast
 * throw.
 */
namespace S57Lib.S57Attribute
{
    public class CATICEValidationAttribute : IntValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var i = (int)value;

            return i switch
            {
                1 => true,
                5 => true,
                8 => true,
                _ => false,// ALL other values are reserved.
            };
        }
    }
}
