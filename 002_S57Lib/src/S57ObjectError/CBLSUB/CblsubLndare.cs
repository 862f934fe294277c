/*
 * Defines check 60 for submarine cables within or crossing an area land feature, reported as Cat.W
 * under topology.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.CBLSUB
{
    public class CblsubLndare : S57Lib.Errors.Error
    {
        public override string No => "60";

        /// <summary>
        /// This check uses WITHIN OR CROSSES, the relations for a line against an area, where the
        /// cable-area check 1500a uses OVERLAPS.
        /// </summary>
        public override string Descripton => "For each CBLSUB feature object which is WITHIN OR CROSSES a LNDARE feature object of geometric primitive area.";

        public override string Message => "CBLSUB covered by LNDARE.";

        public override string XmlMessage => "CBLSUB overlaps a LNDARE area.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 60";

        public override string Solution => "Ensure CBLSUB is not covered by a LNDARE.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
