/*
 * Defines check 1535, which compares a rock's SOUACC with the SOUACC of the M_QUAL covering it. It
 * has the same Cat.E, metadata and group settings as check 1534.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public class UwtrocSouaccDegradesMqualSouacc : S57Lib.Errors.Error
    {
        public override string No => "1535";

        /// <summary>
        /// Equality already matches, so a rock with the same SOUACC as its M_QUAL is reported,
        /// while a rock with no SOUACC is not.
        /// </summary>
        public override string Descripton => "For each UWTROC feature object where SOUACC is Known AND" +
                                    " is Equal to or degrades the SOUACC value of the M_QUAL meta object " +
                                    "it is COVERED_BY.";

        public override string Message => "SOUACC of an UWTROC object is equal to or degrades the SOUACC" +
                                    " value of the underlying M_QUAL object.";

        public override string XmlMessage => "Value of SOUACC is equal to or degrades the value of SOUACC" +
                                    " of the overlapping M_QUAL.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1535" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";

        /// <summary>
        /// Solution allows removing the M_QUAL SOUACC as well as amending it.
        /// </summary>
        public override string Solution => "Remove or amend the SOUACC value of M_QUAL object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Metadata;

        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
