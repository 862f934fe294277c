/*
 * Describes check 1607b, a mangrove VEGATN (CATVEG = 7) whose spatial QUAPOS is not 4, as constant
 * texts classed Cat.W.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.VEGATN
{
    /// <summary>
    /// With no access modifier this top-level class is internal, so only code in the same assembly
    /// can use it.
    /// </summary>
    class VegatnQuapos : Error
    {
        public override string No => "1607b";
        public override string Descripton => "For each VEGATN feature object where CATVEG is Equal to 7 (mangroves) AND the QUAPOS of the spatial object is Not equal to 4 (approximate).";
        public override string Message => "VEGATN object where CATVEG = 7 without QUAPOS = 4.";
        /// <summary>
        /// The condition tests the QUAPOS of the component edge, the spatial object, rather than an
        /// attribute of the feature.
        /// </summary>
        public override string XmlMessage => "Component edge of VEGATN with CATVEG = 7 (mangroves) does not have QUAPOS = 4 (approximate).";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1607b\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.11";
        public override string Solution => "Populate QUAPOS = 4 (approximate) for the VEGATN object.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
    }
}
