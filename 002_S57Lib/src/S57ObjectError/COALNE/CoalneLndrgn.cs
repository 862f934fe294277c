/*
 * Defines check 1592 for coastline edges coincident with a marsh land region whose CATCOA or
 * QUAPOS disagree with a marshy shore. The check is topology-classed and grouped with feature and
 * geometry entries.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.COALNE
{
    public class CoalneLndrgn : S57Lib.Errors.Error
    {
        public override string No => "1592";

        /// <summary>
        /// Following Message, the rule requires coincidence with CATLND 2 plus either attribute
        /// being wrong: CATCOA other than 8, or QUAPOS other than 4. For example, CATCOA 8 with
        /// QUAPOS 1 still matches.
        /// </summary>
        public override string Descripton => "For each COALNE feature object which is COINCIDENT with a LNDRGN feature " +
                                    "object where CATLND is Equal to 2 (marsh) " +
                                    "AND CATCOA for the COALNE feature object is Not equal to 8 (marshy shore) " +
                                    "OR QUAPOS is Not equal to 4 (approximate).";
        public override string Message => "Invalid value of QUAPOS or CATCOA for a COALNE object adjacent to a LNDRGN where CATLND = 2.";

        public override string XmlMessage => "COALNE edge has an invalid value for QUAPOS or CATCOA and is coincident with the boundary of a LNDRGN with CATLND = 2 (marsh).";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1592" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.3";

        public override string Solution => "Amend value of CATCOA or QUAPOS as required for COALNE object.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;

        public override Group Group => Group.Feature_and_Geometry_Entries;

    }
}
