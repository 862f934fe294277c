/*
 * Defines the report for check 2001 on bordering DEPARE areas whose depth ranges leave a gap, and
 * serves as the base for the 2001b variant. PdfNo carries the letter suffix, while No stays 2001.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentError.DeparesGapInDepthRange
{
    /// <summary>
    /// DEPARE, 2001a
    /// </summary>
    public class DeparesGapInDepthRange : Errors.Error
    {
        /// <inheritdoc/>
        public override string PdfNo { get => "2001a"; }

        /// <inheritdoc/>
        public sealed override string No { get => "2001"; }

        /// <inheritdoc/>
        public override string Descripton => "There is a gap in the depth ranges between two bordering DEPARE areas.";

        /// <inheritdoc/>
        public override string Message => "There is a gap in the depth ranges between two bordering DEPARE areas.";

        /// <inheritdoc/>
        public override string XmlMessage => "There is a gap in the depth ranges between two bordering DEPARE areas.";

        /// <inheritdoc/>
        public sealed override string XmlReference => "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.4.3";

        /// <inheritdoc/>
        public override string Solution => "There is a gap in the depth ranges between two bordering DEPARE areas.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.W;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Bathymetry;

        /// <inheritdoc/>
        public override int MaxVldNum => 200;

        /// <summary>
        /// No and XmlReference are sealed, so subclasses keep the number 2001 and the same
        /// reference while still overriding PdfNo and the texts. MaxVldNum is set to 200, and
        /// subclasses inherit it.
        /// </summary>
        public DeparesGapInDepthRange() : base()
        {
        }
    }
}
