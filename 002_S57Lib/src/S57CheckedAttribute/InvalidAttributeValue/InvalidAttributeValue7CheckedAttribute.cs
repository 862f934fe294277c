using System.Reflection;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57AttributeDescription;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.InvalidAttributeValue;

namespace S57Lib.S57CheckedAttribute.InvalidAttributeValue
{
    using S57Lib.S57Objects;
    /// <summary>
    /// If CONDTN is not present, asume as potential (7).
    /// The condition of the seabed area or submerged object is sufficiently understood to be worthy of record.,
    /// only above, under, in or adjacent to the submerged object, or
    /// under, in or adjacent to the seabed area
    /// </summary>
    public class InvalidAttributeValue7CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // Only the cable and pipeline classes listed here are checked. CONDTN is read by
            // reflection because these classes share no common typed property for it.
            if (s57Object is not (CBLOHD or CBLSUB or PIPSOL or PIPOHD))
                return null;

            Type typeObject = s57Object.GetType();
            PropertyInfo? pi = typeObject.GetProperty(nameof(Attr.CONDTN));
            if (pi == null)
                return null;

            int? value = (int?)pi.GetValue(s57Object);

            if (value == null)
                return null;

            // CONDTN values 1 and 5 are accepted, an absent CONDTN passes, and every other value
            // is reported.
            if (value is 1 or 5)
                return null;

            return new InvalidAttributeValue7
            {
                S57Object = s57Object,
                Value = value!.Value,
            };


        }
    }
}
