/*
 * Reports a point feature with WATLEV 3 that lies outside a suitable bathymetric area. Its
 * Topology category and COVERED_BY wording mean the rule depends on how features lie relative to
 * each other, not on one feature's attributes alone.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class SubmergedPointBathyArea : Error
    {
        public override string No => "61b";
        /// <summary>
        /// By this rule, a point lying only in a DEPARE whose DRVAL2 is 0, with no DRGARE or UNSARE
        /// around it, is still reported.
        /// </summary>
        public override string Descripton => @"For each feature object of geometric primitive point where WATLEV is Equal to 3 (always underwater/submerged) which is not COVERED_BY a DEPARE feature object where DRVAL2 is Greater than 0 AND is not COVERED_BY a DRGARE feature object AND is not COVERED_BY an UNSARE feature object OR is COVERED_BY a LNDARE feature object of geometric primitive point or line.";
        public override string Message => @"Point object where WATLEV = 3 (always underwater/submerg ed) is not covered by a suitable bathymetry object.";
        public override string XmlMessage => @"Feature with WATLEV 3 (always underwater / submerged) does not lie within a suitable bathymetric area.";
        public override string XmlReference => @"S-58, Ed. 6.1.0, check 61b";
        public override string Solution => @"Amend value of WATLEV.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
