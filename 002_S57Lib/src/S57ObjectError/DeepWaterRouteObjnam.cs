/*
 * Reports S-58 check 1693: a DWRTPT or DWRTCL that has a name and belongs to a collection object.
 * The class keeps no state and every text is fixed.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class DeepWaterRouteObjnam : Error
    {
        public override string No => "1693";

        public override string Descripton => "For each DWRTPT or DWRTCL feature object where OBJNAM is Known AND is aggregated in a collection object.";

        public override string Message => "DWRTPT or DWRTCL object with OBJNAM form part of a collection object.";

        public override string XmlMessage => "DWRTPT or DWRTCL has a value for OBJNAM and is aggregated in a collection feature.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1693\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.2.1";

        /// <summary>
        /// The remedy moves the name off the route parts and onto a collection or area object.
        /// </summary>
        public override string Solution => "Encode the name using a C_AGGR collection object or create a SEARRE object. Remove name from DWRTPT and/or DWRTCL object.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;
    }
}
