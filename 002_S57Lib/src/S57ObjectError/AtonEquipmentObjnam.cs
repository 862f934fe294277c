/*
 * Describes check 1724 as constant text: a warning when navigational aid equipment carries the
 * same OBJNAM as its master structure. The class holds no state, so the wording never varies
 * between instances.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// The error for aid to navigation equipment repeating the OBJNAM of its master.
    /// </summary>
    public class AtonEquipmentObjnam : Error
    {
        public override string No => "1724";

        public override string Descripton => "For each navigational aid equipment feature object where OBJNAM is Equal to the OBJNAM of the structure feature object.";

        public override string Message => "OBJNAM on navigational aid equipment object repeats that of the structure object.";

        public override string XmlMessage => "Aid to navigation equipment feature has same OBJNAM as its master.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1724\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.1.2";

        public override string Solution => "Remove repeated OBJNAM value.";

        /// <summary>
        /// Reported as a warning rather than an error, and grouped under Relationship because it
        /// concerns the master.
        /// </summary>
        public override Cat Cat => Cat.W;

        public override Category Category => Category.Relationship;
    }
}
