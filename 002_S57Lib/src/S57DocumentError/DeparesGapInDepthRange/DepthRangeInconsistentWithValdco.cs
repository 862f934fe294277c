/*
 * Variant 2001b of the depth-range check, for a VALDCO that disagrees with the depth ranges of
 * coincident DEPARE areas. It replaces only PdfNo and the four texts.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentError.DeparesGapInDepthRange
{
    /// <summary>
    /// DEPARE, 2001b
    /// </summary>
    public class DepthRangeInconsistentWithValdco : DeparesGapInDepthRange
    {
        /// <inheritdoc/>
        public override string PdfNo { get => "2001b"; }

        /// <inheritdoc/>
        public override string Descripton => "VALDCO is inconsistent with the depth range of coincident DEPARE areas.";

        /// <inheritdoc/>
        public override string Message => "VALDCO is inconsistent with the depth range of coincident DEPARE areas.";

        /// <inheritdoc/>
        public override string XmlMessage => "VALDCO is inconsistent with the depth range of coincident DEPARE areas.";

        /// <inheritdoc/>
        public override string Solution => "VALDCO is inconsistent with the depth range of coincident DEPARE areas.";

        /// <summary>
        /// Inherits No 2001, the reference, Cat W, Bathymetry and MaxVldNum 200 from the base.
        /// Every text override returns the same sentence.
        /// </summary>
        public DepthRangeInconsistentWithValdco() : base()
        {
        }
    }
}
