/*
 * Abstract base for checks 61a and 61c, which report a submerged feature (WATLEV = 3) on land or
 * in an intertidal DEPARE. This class fixes the shared number, messages, reference and
 * classification. Each subclass supplies its own PdfNo and a Descripton for its line or area
 * geometry.
 */
namespace S57Lib.S57ObjectError.SubmergedFeatureOnLand
{
    public abstract class SubmergedFeatureOnLand : S57Lib.Errors.Error
    {
        /// <summary>
        /// This parameterless constructor runs before each subclass body, so every variant gets the
        /// same SpecialTitle.
        /// </summary>
        public SubmergedFeatureOnLand() => SpecialTitle = "SubmergedFeatureOnLand";
        /// <summary>
        /// Sealed, so the line and area subclasses cannot change the combined number or the
        /// reference; each is told apart only by PdfNo.
        /// </summary>
        public sealed override string No => "61a and 61c";
        public override string Message { get { return "Linear object where WATLEV = 3 (always underwater/ submerged) is within or crosses a LNDARE or inter- tidal area (DEPARE with DRVAL2 ≤ 0)."; } }
        public override string XmlMessage { get { return "Feature with WATLEV 3 (always underwater / submerged) overlaps a LNDARE or intertidal area."; } }
        public sealed override string XmlReference { get { return "S-58, Ed. 6.1.0, checks 61a and 61c"; } }
        public override string Solution { get { return "Amend value of WATLEV."; } }
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
