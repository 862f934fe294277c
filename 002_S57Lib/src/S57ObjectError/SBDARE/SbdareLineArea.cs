/*
 * Constant texts for check 58, raised when a line SBDARE coincides with the boundary of an area
 * SBDARE. The suggested fix is to delete the line.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SBDARE
{
    public class SbdareLineArea : Error
    {
        public override string No => "58";

        public override string Descripton => "For each SBDARE feature object of geometric primitive line which is COINCIDENT with a SBDARE feature object of geometric primitive area.";

        public override string Message => "Line SBDARE bounds an area SBDARE.";

        public override string XmlMessage => "SBDARE line is coincident with the boundary of a SBDARE area.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 58";

        public override string Solution => "Remove linear SBDARE.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
