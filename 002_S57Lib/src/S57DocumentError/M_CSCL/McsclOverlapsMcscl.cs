/*
 * Reports an M_CSCL meta object that overlaps another M_CSCL or lies within one. All of its text
 * is constant, so the report does not identify the second object.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.M_CSCL
{
    public class McsclOverlapsMcscl : Error
    {
        public override string No => "1551";

        /// <summary>
        /// WITHIN is listed separately because OVERLAPS, as a spatial predicate, does not include
        /// full nesting.
        /// </summary>
        public override string Descripton => "For each M_CSCL meta object which OVERLAPS OR is WITHIN another M_CSCL meta object.";

        public override string Message => "M_CSCL objects overlap.";
        public override string XmlMessage => "M_CSCL overlaps another M_CSCL.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1551\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 2.2.6";

        public override string Solution => "Amend M_CSCL objects so that they do not overlap.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
