/*
 * Reports a NAVLNE coincident with a RECTRC when the two are not members of the same C_AGGR
 * collection. It works alongside check 1787, which compares ORIENT on such a coincident pair, and
 * check 1790b, which covers LIGHTS in such collections.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.NAVLNE
{
    public class NavlneRectrcCaggr : Error
    {
        public override string No => "1788";

        public override string Descripton =>
            "For each NAVLNE feature object which is " +
            "COINCIDENT with a RECTRC feature object AND " +
            "is not part of the same C_AGGR collection object.";

        public override string Message =>
            "NAVLNE and RECTRC objects share an edge but are not aggregated using C_AGGR.";

        public override string XmlMessage => "NAVLNE and RECTRC are coincident but are not part of the same C_AGGR feature.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1788\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 10.1.2";

        public override string Solution => "Aggregate NAVLNE and RECTRC objects using C_AGGR object.";

        /// <summary>
        /// Unlike check 1787, this check uses Cat.W.
        /// </summary>
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
