/*
 * Reports an OBSTRN whose known SOUACC is equal to or worse than the SOUACC of an M_QUAL that
 * covers, overlaps or crosses it. Only the compared M_QUAL attribute, No and the text differ from
 * check 1538; Cat, Category and Group are the same.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.OBSTRN
{
    public class ObstrnSouaccDegradesMqualSouacc : Error
    {
        public override string No => "1539";

        /// <summary>
        /// Equal values are reported too, so an OBSTRN with the same SOUACC as its M_QUAL is
        /// flagged. Only an OBSTRN value that is better passes.
        /// </summary>
        public override string Descripton =>
            "For each OBSTRN feature object where SOUACC is Known " +
            "AND is Equal to or degrades the SOUACC value of the M_QUAL meta object " +
            "it is COVERED_BY, OVERLAPS OR CROSSES.";

        public override string Message =>
            "SOUACC of an OBSTRN object is equal to or degrades the SOUACC value of the underlying M_QUAL object.";

        public override string XmlMessage =>
            "Value of SOUACC is equal to or degrades the value of SOUACC of the overlapping M_QUAL.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1539\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 2.2.3.1";

        /// <summary>
        /// The Solution allows removing the value as well as amending it.
        /// </summary>
        public override string Solution => "Remove or amend the SOUACC value of M_QUAL object or OBSTRN object as appropriate.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Metadata;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
