/*
 * Describes check 1688, a TSSCRS that touches fewer than four lane parts, as constant texts in the
 * Topology category and the Feature_and_Geometry_Entries group.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.TSSCRS
{
    public class TsscrsNotCoincidentTsslptTwrtpt : Error
    {
        public override string No => "1688";
        /// <summary>
        /// The threshold is four: a TSSCRS touching three or fewer TSSLPT or TWRTPT features
        /// matches.
        /// </summary>
        public override string Descripton => "For each TSSCRS feature object which does not TOUCH four or more TSSLPT or TWRTPT feature objects.";
        public override string Message => "TSSCRS object does not encode a crossing of 4 or more lanes.";
        public override string XmlMessage => "TSSCRS is not coincident with at least four TSSLPT or TWRTPT features.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1688\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.1.5";
        public override string Solution => "Encode all lane parts or use another object.";
        public override Errors.Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
