/*
 * Constant texts for check 63, raised when a RECTRC intersects land, pontoons, hulks or floating
 * docks, or any feature with WATLEV 1 or 2.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.RECTRC
{
    public class RectrcNotNavigable : Error
    {
        public override string No => "63";

        public override string Descripton => "For each RECTRC feature object which INTERSECTS " +
                                             "LNDARE, PONTON, HULKES or FLODOC feature objects of geometric primitive line or area " +
                                             "OR any feature object where WATLEV is Equal to 1 (partly submerged at high water) OR 2 (always dry).";
        public override string Message => "RECTRC intersects non-navigational objects.";

        public override string XmlMessage => "RECTRC overlaps non-navigable features.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 63";

        public override string Solution => "Amend RECTRC or other objects to ensure RECTRC is within navigable objects.";

        /// <summary>
        /// The only class in this document that overrides ObjectsText; it returns an empty string
        /// in place of whatever Error supplies.
        /// </summary>
        public override string ObjectsText => string.Empty;

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
