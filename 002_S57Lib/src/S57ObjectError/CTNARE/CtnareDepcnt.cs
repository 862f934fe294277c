/*
 * Describes a topology finding for an area CTNARE that shares geometry with a DEPCNT. Besides the
 * usual texts, severity and category, this class also overrides Group.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.CTNARE
{
    public class CtnareDepcnt : Error
    {
        public override string No => "1806";
        public override string Descripton => "For each CTNARE feature object of geometric primitive area which is COINCIDENT with a DEPCNT feature object.";
        public override string Message => "Area CTNARE object shares geometry with DEPCNT.";
        public override string XmlMessage => "CTNARE shares geometry with a DEPCNT.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.6";
        public override string Solution => $"Amend the CTNARE object geometry so that it is nor coincident with the DEPCNT object.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
        /// <summary>
        /// Group is overridden here, so this finding is classed as Feature_and_Geometry_Entries
        /// rather than whatever Error supplies by default.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
