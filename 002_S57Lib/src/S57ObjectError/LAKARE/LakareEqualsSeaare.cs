
/*
 * Holds the fixed report texts for S-58 check 1602, where a LAKARE object has the same geometry as
 * a SEAARE object. All members return constants, so the geometric comparison is made elsewhere.
 */
namespace S57Lib.S57ObjectError.LAKARE
{
    /// <summary>
    /// Check 1602
    /// </summary>
    public class LakareEqualsSeaare : Errors.Error
    {
        public override string No { get { return "1602"; } }
        public override string Descripton { get { return "For each LAKARE feature object which EQUALS a SEAARE feature object."; } }
        public override string Message { get { return "LAKARE object equals SEAARE object."; } }
        public override string XmlMessage { get { return "LAKARE geometry equals SEAARE geometry."; } }
        public override string XmlReference { get { return "S-58, Ed. 6.1.0, check 1602\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.8"; } }
        public override string Solution { get { return "Amend objects to remove overlap."; } }
        /// <summary>
        /// Reported as Cat.W, whereas every other check in these files uses Cat.E, and filed under
        /// Category.Topology because it compares geometry rather than attributes.
        /// </summary>
        public override Errors.Cat Cat { get { return Errors.Cat.W; } }
        public override Errors.Category Category { get { return Errors.Category.Topology; } }
        public override Errors.Group Group { get { return Errors.Group.Feature_and_Geometry_Entries; } }
    }
}
