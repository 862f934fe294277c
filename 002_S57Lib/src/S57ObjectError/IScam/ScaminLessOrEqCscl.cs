
/*
 * Holds the fixed report texts for S-58 check 1553, where an object's SCAMIN is at or below the
 * compilation scale of its area. Every member returns a constant, so the comparison itself is made
 * elsewhere and only its outcome is reported with this wording.
 */
namespace S57Lib.S57ObjectError.IScam
{
    /// <summary>
    /// Check 1553
    /// </summary>
    public class ScaminLessOrEqCscl : Errors.Error
    {
        public override string No { get { return "1553"; } }
        /// <summary>
        /// The condition is inclusive, so a SCAMIN exactly equal to the compilation scale is
        /// reported too.
        /// </summary>
        public override string Descripton { get { return "For each value of SCAMIN which is Less than OR Equal to the compilation scale of the data for the area."; } }
        public override string Message { get { return "SCAMIN value less than or equal to compilation scale."; } }
        public override string XmlMessage { get { return "The SCAMIN is less than or equal to the compilation scale of the data."; } }
        public override string XmlReference { get { return "S-58, Ed. 6.1.0, check 1553\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.6 and 2.2.7"; } }
        public override string Solution { get { return "Amend SCAMIN value."; } }
        public override Errors.Cat Cat { get { return Errors.Cat.E; } }
        public override Errors.Category Category { get { return Errors.Category.Metadata; } }
        /// <summary>
        /// Unlike the GATCON check, this one also fixes the Group, alongside Category.Metadata.
        /// </summary>
        public override Errors.Group Group { get { return Errors.Group.Feature_and_Geometry_Entries; } }
    }
}
