/*
 * Reports an OBSTRN whose known SOUACC is equal to or worse than the CATZOC of an M_QUAL that
 * covers, overlaps or crosses it. ObstrnSouaccDegradesMqualSouacc (check 1539) applies the same
 * test against the M_QUAL's SOUACC instead.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.OBSTRN
{
    public class ObstrnSouaccDegradesCatzoc : Error
    {
        public override string No => "1538";

        /// <summary>
        /// An OBSTRN whose SOUACC is unknown is outside this rule, whatever the CATZOC value.
        /// </summary>
        public override string Descripton =>
            "For each OBSTRN feature object where SOUACC is Known " +
            "AND is equivalent to or degrades the CATZOC value of the M_QUAL meta object " +
            "it is COVERED_BY, OVERLAPS OR CROSSES.";

        public override string Message =>
            "SOUACC of an OBSTRN object is equivalent to or degrades the CATZOC value of the underlying M_QUAL object.";

        public override string XmlMessage => "Value of SOUACC is equal to or degrades the value of CATZOC.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1538\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 2.2.3.1";

        public override string Solution => "Amend the SOUACC value of M_QUAL object or OBSTRN object as appropriate.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Metadata;
        /// <summary>
        /// Group moves this report to Feature_and_Geometry_Entries, away from the default of the
        /// Error base class.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
