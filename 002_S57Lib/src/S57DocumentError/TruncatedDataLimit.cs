/*
 * Report texts for check 11, raised when an edge reference with USAG 3 (exterior boundary
 * truncated by the data limit) is not also referenced by an M_COVR object. It holds only constant
 * overrides: ObjectsText returns an empty string, and Group is left to the base class.
 */
namespace S57Lib.S57DocumentError
{
    public class TruncatedDataLimit : Errors.Error
    {
        public override string No => "11";

        public override string Descripton => 
            "For each edge reference where USAG is Equal to 3 (exterior boundary truncated by the data limit) not also referenced by a M_COVR meta object.";

        public override string Message => "Edge reference with USAG = 3 (exterior boundary truncated by the data limit) is not referenced by a M_COVR object.";

        public override string XmlMessage => "Feature edge not coinciding with data limit has USAG = 3 (exterior boundary truncated by the data limit).";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 11\n" +
            "S-57, Ed. 3.1, Part 3 § 4.7.3.3";

        public override string Solution => "Set USAG to 1(exterior) or 2(interior).";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.Topology;

        public override string ObjectsText => string.Empty;
    }
}
