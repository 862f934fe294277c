
/*
 * Holds the fixed report texts for S-58 check 1790a, a LIGHTS object that carries both ORIENT and
 * a sector limit. All members return constants.
 */
namespace S57Lib.S57ObjectError.LIGHTS
{
    /// <summary>
    /// Check 1790
    /// </summary>
    public class LightsOrientSector : Errors.Error
    {
        public override string No { get { return "1790a"; } }
        /// <summary>
        /// The finding is raised when ORIENT is Known together with either SECTR1 or SECTR2. The
        /// fix lets the maintainer drop either the sector pair or ORIENT.
        /// </summary>
        public override string Descripton { get { return "For each LIGHTS feature object where ORIENT is Known AND SECTR1 OR SECTR2 is Known."; } }
        public override string Message { get { return "LIGHTS object where ORIENT and SECTR1 or SECTR2 is populated."; } }
        public override string XmlMessage { get { return "LIGHTS feature has a value for ORIENT and for either SECTR1 or SECTR2."; } }
        public override string XmlReference { get { return "S-58, Ed. 6.1.0, check 1790a\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.6.5 and 12.8.6.6"; } }
        public override string Solution { get { return "Remove values of SECTR1 and SECTR2 or ORIENT from LIGHTS object."; } }
        public override Errors.Cat Cat { get { return Errors.Cat.E; } }
        public override Errors.Category Category { get { return Errors.Category.Attribute; } }
    }
}
