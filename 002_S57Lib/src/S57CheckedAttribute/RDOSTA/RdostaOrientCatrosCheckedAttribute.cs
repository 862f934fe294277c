/*
 * Reports a radio station that has a known ORIENT while its CATROS does not include 2.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.RDOSTA;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.RDOSTA
{
    public class RdostaOrientCatrosCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var rdosta = (S57Lib.S57Objects.RDOSTA)s57Object;
            // A station with no known ORIENT passes.
            if (!rdosta.Attributes.HasKnown(Attr.ORIENT))
            {
                return null;
            }

            // A CATROS list that contains 2 allows ORIENT. A null CATROS leads to the error.
            if (rdosta.CATROS != null && rdosta.CATROS.Contains(2))
            {
                return null;
            }

            return new RdostaOrientCatros { S57Object = s57Object };
        }
    }
}
