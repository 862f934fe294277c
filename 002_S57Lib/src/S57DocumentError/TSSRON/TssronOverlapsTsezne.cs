/*
 * Report texts for check 1690, the TSSRON counterpart of check 1689: a TSSRON that overlaps,
 * contains or lies within a TSEZNE. Its members match TsscrsOverlapsTsezne apart from the object
 * class named in the texts and the reference section.
 */
namespace S57Lib.S57DocumentError.TSSRON
{
    public class TssronOverlapsTsezne : Errors.Error
    {
        public override string No => "1690";

        public override string Descripton => 
            "For each TSSRON feature object which OVERLAPS, CONTAINS OR is WITHIN a TSEZNE feature object.";

        public override string Message => "TSSRON object overlaps a TSEZNE object.";

        public override string XmlMessage => "TSSRON overlaps a TSEZNE.";

        public override string XmlReference => 
            "S-58, Ed. 6.1.0, check 1690\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.1.6";

        public override string Solution => "Amend TSSRON and TSEZNE objects to remove overlap.";

        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
        /// <summary>
        /// Group is overridden, as in the TSSCRS check.
        /// </summary>
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;
    }
}
