
/*
 * Describes two S-58 checks on LIGHTS objects that have ORIENT without a directional or moiré
 * CATLIT value. The abstract base seals the combined check number, the XmlMessage and the
 * reference, so both checks emit identical XML text. Through the subclasses' implicit constructors
 * it also gives both the same SpecialTitle. Each subclass supplies its own PdfNo, description,
 * message and fix.
 */
namespace S57Lib.S57ObjectError.LIGHTS
{
    /// <summary>
    /// Check 1751 and 1756
    /// </summary>
    public abstract class LightsOrientCatlit : Errors.Error
    {
        public LightsOrientCatlit() : base()
        {
            SpecialTitle = "LightsOrientCatlit";
        }
        public sealed override string No { get { return "1751 and 1756"; } }
        /// <summary>
        /// The sealed text names only the missing CATLIT values and not the leading-light case,
        /// because it also serves check 1756.
        /// </summary>
        public sealed override string XmlMessage { get { return "LIGHTS has ORIENT, but CATLIT does not contain 1 (directional function) or 16 (moiré effect)."; } }
        public sealed override string XmlReference { get { return "S-58, Ed. 6.1.0, checks 1751 and 1756\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.2\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.1, 12.8.6.4, 12.8.6.5 and 12.8.6.6"; } }
        public override Errors.Cat Cat { get { return Errors.Cat.E; } }
        public override Errors.Category Category { get { return Errors.Category.Attribute; } }
    }
    /// <summary>
    /// Check 1751 - Type E
    /// </summary>
    public class LightsOrientCatlit1 : LightsOrientCatlit
    {
        public override string PdfNo { get { return "1751"; } }
        public override string Descripton { get { return "For each LIGHTS feature object where ORIENT is Present AND CATLIT does Not contain value 1 (directional function) AND does Not contain value 16 (moiré effect)."; } }
        public override string Message { get { return "ORIENT populated without CATLIT = 1 or 16."; } }
        public override string Solution { get { return "Remove ORIENT or populate appropriate value of CATLIT for LIGHTS object."; } }
    }
    /// <summary>
    /// Check 1756 - Type E
    /// </summary>
    public class LightsOrientCatlit2 : LightsOrientCatlit
    {
        public override string PdfNo { get { return "1756"; } }
        /// <summary>
        /// Check 1756 narrows 1751 to leading lights, CATLIT 4. Its fix only removes ORIENT,
        /// whereas 1751 also offers adding a CATLIT value.
        /// </summary>
        public override string Descripton { get { return "For each LIGHTS feature object where CATLIT Contains (4) [leading light] AND does not contain the value 1 (directional function) OR 16 (moiré effect) AND ORIENT is present."; } }
        public override string Message { get { return "ORIENT present for non-directional leading LIGHTS object."; } }
        public override string Solution { get { return "Remove ORIENT from LIGHTS object."; } }
    }
}
