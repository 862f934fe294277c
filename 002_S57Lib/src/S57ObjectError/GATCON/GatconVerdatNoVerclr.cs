
/*
 * Holds the fixed report texts for S-58 check 1578, a GATCON object that has VERDAT but no VERCLR.
 * Every member returns a constant, so all instances report the same wording and nothing here is
 * taken from the checked feature.
 */
namespace S57Lib.S57ObjectError.GATCON
{
    /// <summary>
    /// Check 1578
    /// </summary>
    public class GatconVerdatNoVerclr : Errors.Error
    {
        public override string No { get { return "1578"; } }
        public override string Descripton { get { return "For each GATCON feature object where VERDAT is Known AND VERCLR is not Present."; } }
        public override string Message { get { return "VERDAT populated without VERCLR being present for a GATCON object."; } }
        public override string XmlMessage { get { return "VERDAT is encoded with no VERCLR."; } }
        /// <summary>
        /// The reference holds two citations separated by a newline: the S-58 check first, then the
        /// S-57 section.
        /// </summary>
        public override string XmlReference { get { return "S-58, Ed. 6.1.0, check 1578\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.6.4"; } }
        public override string Solution { get { return "Remove VERDAT or populate VERCLR for GATCON object."; } }
        /// <summary>
        /// Group is not overridden here, so the value inherited from Errors.Error applies, unlike
        /// in the SCAMIN check.
        /// </summary>
        public override Errors.Cat Cat { get { return Errors.Cat.E; } }
        public override Errors.Category Category { get { return Errors.Category.Attribute; } }
    }
}
