/*
 * Describes the finding where a DAYMAR that is not a slave in a master/slave relationship sits on
 * none of the listed supporting features. The MORFAC case counts only when CATMOR is 1, 2 or 5.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DAYMAR
{
    public class DaymarNoSupport : Error
    {
        public override string No => "54b";
        public override string Descripton => "For each DAYMAR feature object which is not a slave in a master/slave relationship AND is not COVERED_BY a BRIDGE, COALNE, DAMCON, FLODOC, HULKES, LNDARE, OFSPLF, PILPNT, PONTON, PYLONS, SLCONS or UWTROC feature object OR a MORFAC feature object where CATMOR is Equal to 1 (dolphin) OR 2 (deviation dolphin) OR 5 (post or pile).";
        public override string Message => "DAYMAR not covered by a suitable supporting object.";
        public override string XmlMessage => "DAYMAR is not covered by a suitable supporting feature.";
        /// <summary>
        /// Only the S-58 check number is cited, with no second reference line.
        /// </summary>
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}";
        public override string Solution => "Amend object to ensure it is situated on a suitable object.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Topology;
    }
}
