/*
 * Reports a point feature with WATLEV 4 or 5 that lies inside a LNDARE. All members are constant,
 * and the Topology category marks it as a finding about spatial relations.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class WatlevLndare2 : Error
    {
        public override string No => "93b";
        /// <summary>
        /// A point on land with any other WATLEV, or none, does not match this rule; only the
        /// values 4 and 5 count.
        /// </summary>
        public override string Descripton => @"For each feature object of geometric primitive point where WATLEV is Equal to 4 (covers and uncovers) OR 5 (awash) AND is COVERED_BY a LNDARE feature object.";
        public override string Message => "Object with WATLEV = 4 or 5 on a LNDARE object.";
        public override string XmlMessage => "Point feature with WATLEV 4 (covers and uncovers) or 5 (awash) is covered by a LNDARE.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 93b";
        public override string Solution => "Amend LNDARE object to ensure object is within an inter-tidal area.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;
    }
}
