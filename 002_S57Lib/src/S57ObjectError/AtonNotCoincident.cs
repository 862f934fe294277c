/*
 * Describes check 1723 as constant text: point features forming one navigational aid that do not
 * reference the same spatial object. Nothing here inspects geometry; the class only supplies the
 * wording, category C and the Topology grouping.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// The error for aid to navigation components not sharing the same node.
    /// </summary>
    public class AtonNotCoincident : Error
    {
        public override string No => "1723";

        public override string Descripton => "For each feature object of geometric primitive point forming the same navigational aid which does not reference the same spatial object.";

        public override string Message => "Object forming a navigational aid does not point to the same spatial object.";

        public override string XmlMessage => "Aid to navigation components do not share the same node.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1723\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.1.2";

        public override string Solution => "Ensure all components of the navigational aid point to the same spatial object.";

        /// <summary>
        /// Category C, the same as check 1775, which is also grouped under Topology.
        /// </summary>
        public override Cat Cat => Cat.C;

        public override Category Category => Category.Topology;
    }
}
