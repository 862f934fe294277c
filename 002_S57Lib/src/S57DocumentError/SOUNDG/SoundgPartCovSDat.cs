/*
 * Reports a SOUNDG that intersects an M_SDAT without lying wholly within one, so its soundings
 * straddle M_SDAT boundaries. SoundgTouchesSDatBoundary reuses everything here except XmlMessage.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.SOUNDG
{
    public class SoundgPartCovSDat : Error
    {
        public override string No => "1512a";

        /// <summary>
        /// Both conditions must hold. A SOUNDG wholly inside one M_SDAT passes, and so does one
        /// that meets no M_SDAT at all.
        /// </summary>
        public override string Descripton =>
            "For each SOUNDG feature object which " +
            "does not lie WITHIN a M_SDAT meta object AND " +
            "INTERSECTS a M_SDAT meta object.";

        public override string Message => "SOUNDG object reference multiple sounding datums.";
        public override string XmlMessage => "SOUNDG is only partially covered by individual M_SDAT features.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1512a\n" +
                                               "S-57 Use of the Object Catalogue for ENC," +
                                               " Ed. 4.2.0, § 2.1.3";

        /// <summary>
        /// XmlReferenceNew cites the 7.0.0 edition, adding check 1512c alongside 1512a, while
        /// XmlReference keeps the 6.1.0 text.
        /// </summary>
        public override string XmlReferenceNew => "S-58, Ed. 7.0.0, check 1512a and 1512c\n" +
                                                  "S-57 Use of the Object Catalogue for ENC," +
                                                  " Ed. 4.2.0, § 2.1.3";

        public override string Solution => "Split SOUNDG object at boundary of M_SDAT object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
