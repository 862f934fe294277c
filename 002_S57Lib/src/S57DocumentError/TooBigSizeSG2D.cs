/*
 * Internal error for check 100, on edges whose SG2D holds more than 12375 coordinates. Unlike its
 * two siblings, the constructor sets SpecialTitle from a string literal rather than nameof, so the
 * title does not follow the class name.
 */
namespace S57Lib.S57DocumentError
{
    internal class TooBigSizeSG2D : Errors.Error
    {
        public TooBigSizeSG2D() => SpecialTitle = "TooBigSizeS2GD";
        public override string No => "100";
        public override string Descripton => "For SG2D that contains > 12375 2D coordinates";
        public override string Message => "Edge contains more than 12375 coordinates";
        public override string XmlMessage => "Edge contains more than 12375 coordinates";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 100\nS-57, Ed. 3.1, Part 3 § 2.7";
        public override string Solution => "Split or optimise geometry";
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
