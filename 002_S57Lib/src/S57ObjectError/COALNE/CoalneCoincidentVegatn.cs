/*
 * Describes the finding where a COALNE without CATCOA 7 (mangrove) coincides with the boundary of
 * a VEGATN whose CATVEG is 7. It holds no state beyond these constant overrides.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.COALNE
{
    public class CoalneCoincidentVegatn : Error
    {
        public override string No => "1607a";
        public override string Descripton => "For each COALNE feature object where CATCOA is Not equal to 7 (mangrove) AND is COINCIDENT with a VEGATN feature object where CATVEG is Equal to 7 (mangroves).";
        public override string Message => "COALNE object with CATCOA not equal to 7 is coincident with a VEGATN object with CATVEG = 7.";
        public override string XmlMessage => "COALNE with CATCOA not equal to 7 (mangrove) is coincident with the boundary of a VEGATN with CATVEG = 7 (mangroves)";
        /// <summary>
        /// No is "1607a", and the reference interpolates it as it stands, so the letter suffix
        /// appears in the reference output.
        /// </summary>
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.11";
        public override string Solution => "Populate CATCOA = 7 (mangrove) for the COALNE object.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
