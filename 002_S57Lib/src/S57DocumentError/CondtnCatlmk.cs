/*
 * Describes the error for a feature with CONDTN 4 (wingless) whose CATLMK is neither 18 nor 19. It
 * carries no feature data, and each member returns a constant. Group is not overridden, so it
 * comes from the base Error.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class CondtnCatlmk : Error
    {
        public override string No => "1785";
        public override string Descripton => "For each feature object where CONDTN is Equal to 4 (wingless) AND CATLMK is Not equal to 18 (windmill) OR 19 (windmotor).";
        public override string Message => "Object other than windmill or windmotor with CONDTN = 4 (wingless).";
        /// <summary>
        /// The numeric codes appear only in the message text; no comparison happens in this class.
        /// </summary>
        public override string XmlMessage => "CONDTN = 4 (wingless) and CATLMK is not equal to either 18 (windmill) or 19 (windmotor).";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1785";
        public override string Solution => "Remove value of CONDTN or use an appropriate LNDMRK object.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Attribute;
    }
}
