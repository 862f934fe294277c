/*
 * Defines check 56, flagging built-up areas not covered by a land area, with Cat.E and the
 * topology category. Message, XmlMessage and Solution phrase the same covered-by rule for
 * different outputs.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.BUAARE
{
    public class BuaareNoLndare : S57Lib.Errors.Error
    {
        public override string No => "56";

        public override string Descripton => "For each BUAARE feature object which is not COVERED_BY a LNDARE feature object.";

        public override string Message => "BUAARE not located on LNDARE.";

        public override string XmlMessage => "BUAARE is not covered by a LNDARE.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 56";
        public override string Solution => "Amend BUAARE so that it is covered by a LNDARE.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
