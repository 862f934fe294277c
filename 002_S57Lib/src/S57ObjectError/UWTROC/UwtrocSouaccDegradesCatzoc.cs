/*
 * Defines check 1534, which compares a rock's SOUACC with the CATZOC of the M_QUAL covering it. It
 * is classed as metadata and grouped with feature and geometry entries.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public class UwtrocSouaccDegradesCatzoc : S57Lib.Errors.Error
    {
        public override string No => "1534";

        /// <summary>
        /// An equal value counts as a match, not only a worse one, and an unset SOUACC never
        /// matches. The sibling check 1535 compares against the M_QUAL's own SOUACC instead.
        /// </summary>
        public override string Descripton => "For each UWTROC feature object where SOUACC is Known AND " +
                                    "is equivalent to or degrades the CATZOC value of the M_QUAL meta object " +
                                    "it is COVERED_BY.";

        public override string Message => "SOUACC of an UWTROC object is equivalent to or degrades the " +
                                    "CATZOC value of the underlying M_QUAL object.";

        public override string XmlMessage => "Value of SOUACC is equal to or degrades the value of CATZOC.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1534" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1";

        /// <summary>
        /// The suggested fix targets the M_QUAL object rather than the rock.
        /// </summary>
        public override string Solution => "Amend CATZOC value of M_QUAL object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Metadata;

        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
