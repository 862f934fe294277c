/*
 * Report texts for check 1689, raised when a TSSCRS overlaps, contains or lies within a TSEZNE.
 * Besides the texts it overrides Group, which the TSELNE and TSSBND errors leave to the base
 * class.
 */
namespace S57Lib.S57DocumentError.TSSCRS
{
    public class TsscrsOverlapsTsezne : Errors.Error
    {
        public override string No => "1689";

        public override string Descripton => 
            "For each TSSCRS feature object which OVERLAPS, CONTAINS OR is WITHIN a TSEZNE feature object.";

        public override string Message => "TSSCRS object overlaps a TSEZNE object.";

        public override string XmlMessage => "TSSCRS overlaps a TSEZNE.";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 1689\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.1.5";

        public override string Solution => "Amend TSSCRS and TSEZNE objects to remove overlap.";

        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
        /// <summary>
        /// Group places this error among feature and geometry entries.
        /// </summary>
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;
    }
}
