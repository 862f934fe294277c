/*
 * Supplies constant texts and classification for check 1668, about an OBSTRN carrying PRODCT while
 * CATOBS is neither 2 nor 3.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.OBSTRN
{
    public class ObstrnProdctCatobs : Error
    {
        public override string No => "1668";

        /// <summary>
        /// With PRODCT present, CATOBS = 1 is reported, while CATOBS = 2 or CATOBS = 3 passes.
        /// </summary>
        public override string Descripton => "For each OBSTRN feature object where PRODCT is Present AND CATOBS is " +
            "Not equal to 2 (wellhead) OR 3 (diffuser).";

        public override string Message => "OBSTRN object with a value for PRODCT without a logical value of CATOBS.";

        public override string XmlMessage => "PRODUCT is present and CATOBS is not equal to 2 (wellhead) or 3 (diffuser).";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1668";

        public override string Solution => "Remove value of PRODCT or populate logical value of CATOBS for the OBSTRN object.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
