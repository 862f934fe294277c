/// <summary>
/// 1793 Light characteristics deliberately restricted.
/// </summary>
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57ObjectError
{
    /// <summary>Light characteristics deliberately restricted.</summary>
    public class LightsRelLitvis : Error
    {
        public override string No => @"1793";

        /// <summary>
        /// A match needs at least two LIGHTS in one master/slave relationship, all with LITVIS 6 or
        /// 7. A relationship with a single light, or with any light holding another LITVIS value,
        /// does not match.
        /// </summary>
        public override string Descripton => @"For each Master to Slave relationship which references more than one LIGHTS feature object AND all of the LIGHTS feature objects are encoded with LITVIS is Equal to 6 (visibility deliberately restricted) OR 7 (obscured).";

        public override string Message => @"Group of LIGHTS objects where all are LITVIS = 6 (visibility deliberately restricted) or 7 (obscured).";

        public override string XmlMessage => @"All LIGHTS part of a master / slave relationship have LITVIS equal 6 (visibility deliberately restricted) or 7 (obscured).";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1793";

        public override string Solution => @"Confirm values of LITVIS for LIGHTS objects or encode primary light.";

        /// <summary>
        /// Cat is fixed at E. This class overrides neither Group nor MaxVldNum, so the inherited
        /// values apply.
        /// </summary>
        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

    } // LightsRelLitvis
} // S57Lib.S57ObjectError
