
/*
 * Reports each TECSOU value of a SWPARE that is not 6, 8 or 13, with one error per offending
 * value. A null TECSOU returns null rather than an empty list, while a list whose values all pass
 * returns an empty list.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57AttributeDescription;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.InvalidAttributeValue;

namespace S57Lib.S57CheckedAttribute.InvalidAttributeValue
{
    using S57Lib.S57Objects;
    public class InvalidAttributeValue5CheckedAttribute : S57ObjectCheckedListAttribute
    {
        internal override List<Error> Check(S57Object s57Object)
        {
            var swPare = (SWPARE)s57Object;
            if (swPare.TECSOU == null)
                return null;

            List<int> okValues = new List<int>() { 6, 8, 13 };
            List<Error> errors = new List<Error>();

            // Duplicates are reported separately: values 6, 2, 2 yield two errors with Value 2.
            foreach (int value in swPare.TECSOU)
            {
                if (!okValues.Contains(value))
                    errors.Add(new InvalidAttributeValue5()
                    {
                        S57Object = s57Object,
                        Value = value,
                    });
            }

            return errors;
        }
    }
}
