/*
 * Gives the fixed texts and classification for check 59, which reports a line OBSTRN lying on the
 * boundary of an area OBSTRN.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.OBSTRN
{
    public class ObstrnLineArea : Error
    {
        public override string No => "59";

        public override string Descripton => "For each OBSTRN feature object of geometric primitive line which is COINCIDENT " +
            "with an OBSTRN feature object of geometric primitive area.";

        public override string Message => "Line OBSTRN bounds an area OBSTRN.";

        public override string XmlMessage => "OBSTRN line is coincident with the boundary of a OBSTRN area.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 59";

        /// <summary>
        /// The remedy targets only the linear feature and leaves the area OBSTRN as it is.
        /// </summary>
        public override string Solution => "Amend or remove linear OBSTRN.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Topology;
    }
}
