/*
 * Describes check 1613, a TUNNEL covering a CANALS that still carries clearance or accuracy
 * values, as constant report texts.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.TUNNEL
{
    public class TunnelCoversCanals : Error
    {
        public override string No => "1613";
        /// <summary>
        /// Any one of the four attributes being Known is enough for a match.
        /// </summary>
        public override string Descripton => "For each TUNNEL feature object which COVERS a CANALS feature object AND where any of HORACC, HORCLR, VERACC or VERCLR is Known.";
        public override string Message => "TUNNEL which covers a CANALS object has values of HORACC, HORCLR, VERACC or VERCLR.";
        public override string XmlMessage => "TUNNEL covers a CANALS and has a value for value for one of HORACC, HORCLR, VERACC or VERCLR.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1613\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.3";
        public override string Solution => "Remove HORACC, HORCLR, VERACC or VERCLR from TUNNEL object.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
