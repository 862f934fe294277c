/*
 * Internal error for check 99, on sounding bundles holding more than 8250 depths. The constructor
 * stores the class name in SpecialTitle through nameof, so renaming the class changes that title
 * too.
 */
namespace S57Lib.S57DocumentError
{
    internal class TooBigSizeS3GD : Errors.Error
    {
        public TooBigSizeS3GD() => SpecialTitle = nameof(TooBigSizeS3GD);
        public override string No => "99";
        public override string Descripton => "For SG3D that contains > 8250 3D coordinates";
        public override string Message => "Sounding bundle contains more than 8250 individual depths";
        public override string XmlMessage => "Sounding bundle contains more than 8250 individual depths";
        /// <summary>
        /// The newline separates the S-58 reference from the S-57 reference.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 99\nS-57, Ed. 3.1, Part 3 § 2.7";
        public override string Solution => "Split sounding bundle";
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
