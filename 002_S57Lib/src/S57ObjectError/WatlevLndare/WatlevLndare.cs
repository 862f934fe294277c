/*
 * Abstract base for checks 93a and 93c, which report a WATLEV 4 or 5 feature over a LNDARE. This
 * class fixes the combined number, messages, reference and classification. Subclasses add a
 * Descripton for their geometry, and PdfNo where they override it.
 */
namespace S57Lib.S57ObjectError.WatlevLndare
{
    public abstract class WatlevLndare : S57Lib.Errors.Error
    {
        /// <summary>
        /// This runs before each subclass constructor, so both variants share this SpecialTitle.
        /// </summary>
        public WatlevLndare() => SpecialTitle = "WatlevLndare1";
        /// <summary>
        /// Sealed, so subclasses cannot change the combined number; each check is told apart
        /// through PdfNo instead.
        /// </summary>
        public sealed override string No => "93a and 93c";
        public override string Message { get { return "Object with WATLEV = 4 or 5 is within a LNDARE object."; } }
        public override string XmlMessage { get { return "Feature with WATLEV 4 (covers and uncovers) or 5 (awash) overlaps a LNDARE."; } }
        public sealed override string XmlReference { get { return "S-58, Ed. 6.1.0, checks 93a and 93c"; } }
        public override string Solution { get { return "Amend LNDARE object to ensure object is within an inter-tidal area."; } }
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
