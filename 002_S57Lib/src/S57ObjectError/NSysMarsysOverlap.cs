/// <summary>
/// 1727 Overlapping meta coverages.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>Overlapping meta coverages.</summary>
    public class NSysMarsysOverlap : Error
    {
        public override string No => @"1727";

        /// <summary>
        /// Both M_NSYS objects must have a non-null MARSYS. An overlap with an M_NSYS that lacks
        /// MARSYS does not count. Either the OVERLAPS or the WITHIN relation is enough for a match.
        /// </summary>
        public override string Descripton => @"For each M_NSYS meta object where MARSYS is notNull which OVERLAPS or is WITHIN another meta M_NSYS object where MARSYS is notNull.";

        public override string Message => @"M_NSYS objects with MARSYS values overlap.";

        public override string XmlMessage => @"M_NSYS with a defined value for MARSYS overlaps another M_NSYS with a defined value for MARSYS.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1727
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.2";

        /// <summary>
        /// Reshaping the coverages so that neither overlaps nor lies within the other clears the
        /// condition.
        /// </summary>
        public override string Solution => @"Amend limits of M_NSYS objects to remove overlap.";

        public override Cat Cat => Cat.C;

        /// <summary>
        /// Filed under Topology because the test compares areas.
        /// </summary>
        public override Category Category => Category.Topology;

    } // NSysMarsysOverlap
} // S57Lib.S57ObjectError
