/*
 * Describes one topology finding: a COALNE whose CATCOA is not 6 (glacier, seaward end) coincides
 * with an ICEARE whose CATICE is 5 (glacier). Every member returns a fixed value, so instances
 * carry no data of their own.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.COALNE
{
    public class CoalneCoincidentIceare : Error
    {
        public override string No => "1606";
        public override string Descripton => "For each COALNE feature object where CATCOA is Not equal to 6 (glacier (seaward end)) AND which is COINCIDENT with an ICEARE feature object where CATICE is Equal to 5 (glacier).";
        public override string Message => "COALNE object without CATCOA = 6 touching an ICEARE object with CATICE = 5.";
        public override string XmlMessage => "COALNE with CATCOA not equal to 6 (glacier, seaward end) is coincident with the boundary of a ICEARE with CATICE = 5 (glacier)";
        /// <summary>
        /// The check number is interpolated from No, so changing No also changes the reference text
        /// produced here.
        /// </summary>
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.10";
        public override string Solution => $"Populate CATCOA = 6 (glacier (seaward end)) for the COALNE object.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
