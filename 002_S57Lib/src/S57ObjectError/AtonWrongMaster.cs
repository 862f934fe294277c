/*
 * Describes check 1725 as constant text: a warning raised when a group of equipment features
 * includes a DAYMAR or LIGHTS, but neither of them is the master of the relationship.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>
    /// The error for aid to navigation equipment without DAYMAR or LIGHTS as master.
    /// </summary>
    public class AtonWrongMaster : Error
    {
        public override string No => "1725";

        /// <summary>
        /// All three conditions must hold together: every member belongs to the ten listed classes,
        /// at least one member is DAYMAR or LIGHTS, and the master is not one of those two.
        /// </summary>
        public override string Descripton => "For each Master to Slave relationship where all component feature objects (master and slaves) are of the classes DAYMAR, FOGSIG, LIGHTS, RADSTA, RDOSTA, RETRFL, RTPBCN, SISTAT, SISTAW and/or TOPMAR AND where at least one feature object DAYMAR or LIGHTS is in the list AND where a DAYMAR or a LIGHTS feature object is not the master object.";

        public override string Message => "Equipment object does not have coincident DAYMAR or LIGHTS object as a master.";

        public override string XmlMessage => "Aid to navigation equipment feature does not have DAYMAR or LIGHTS as master.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1725\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.1.2";

        public override string Solution => "Amend relationship so that the equipment object is slave to a LIGHTS or DAYMAR object.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Relationship;
    }
}
