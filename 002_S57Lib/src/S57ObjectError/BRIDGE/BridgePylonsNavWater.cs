/*
 * Defines check 1623 for bridges that overlap or cross a depth or dredged area without supports
 * encoded as PYLONS. The text, reference and Solution all name the two accepted CATPYL values.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.BRIDGE
{
    public class BridgePylonsNavWater : S57Lib.Errors.Error
    {
        public override string No => "1623";
        /// <summary>
        /// Both conditions must hold: the bridge touches a DEPARE or DRGARE, and its supports lack
        /// PYLONS with CATPYL 4 or 5. A bridge meeting neither area does not match.
        /// </summary>
        public override string Descripton => "For each BRIDGE feature object which OVERLAPS OR " +
            "CROSSES a DEPARE or DRGARE feature object AND the supports are not encoded with PYLONS" +
            " feature objects where CATPYL is Equal to 4 (bridge pylon/tower) OR " +
            "5 (bridge pier).";

        public override string Message => "BRIDGE object over navigable water with supports not encoded using a valid PYLONS object/attribute combination.";

        public override string XmlMessage => "BRIDGE over navigable water does not have supports encoded as PYLONS with CATPYL = 4 (bridge pylon/tower) or 5 (bridge pier).";

        /// <summary>
        /// The reference joins the check number and the catalogue section with a newline, so it
        /// prints as two lines.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1623" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.10";

        public override string Solution => "Ensure bridge supports are encoded using PYLONS objects with CATPYL = 4 (bridge pylon/tower) or 5 (bridge pier).";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
