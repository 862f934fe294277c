/*
 * Reports S-58 check 1529: a feature repeats the TECSOU value of the M_QUAL meta object that
 * covers it. The texts are fixed and no state is kept.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class DuplicateMetaAttribute : Error
    {
        public override string No => "1529";

        /// <summary>
        /// Only a Known TECSOU on the feature can match, so an absent one is not reported.
        /// </summary>
        public override string Descripton => "For each feature object COVERED_BY a M_QUAL meta object where TECSOU is Known AND the value of TECSOU is Equal to the TECSOU of the M_QUAL meta object.";

        public override string Message => "TECSOU value of a feature object is equal to value for the M_QUAL object it lies within.";

        public override string XmlMessage => "Feature contains attribute value(s) for TECSOU identical to the covering meta feature.";

        /// <summary>
        /// The reference lists a wider group of related checks, while No names 1529 alone.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 513, 1529, 1530, 1541, 1653, 1655, 1735a, 1735b and 1754\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.6\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1, 2.2.3.4, 2.2.3.5 and 2.2.4.1";

        public override string Solution => "Remove unnecessary value of TECSOU from feature object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Metadata;
    }
}
