using S57Lib.Errors;

namespace S57Lib.CatalogErrors
{
    /// <summary>
    /// Raised by CatalogAnalizers.MediaVolumeName: the VOLM subfield of a CATD field is not of
    /// the form VnnXnn (volume nn of nn volumes).
    /// </summary>
    public class WrongMediaVolumeName : Error
    {
        public override string No => "0";
        public override string Descripton => "For each CATD field where the VOLM subfield is not of the form VnnXnn, V and X fixed, nn the number of the volume and nn the total number of volumes.";
        public override string Message => "Volume name in catalogue does not conform to the ENC Product Specification.";
        public override string XmlMessage => $"The volume name '{Volume}' of file {FileName} doesn't conform to VnnXnn.";
        public override string XmlReference => "S-57 ENC Product Specification, Ed. 2.0 (exchange set, media)\nS-57 Ed. 3.1, Part 3, CATD field";
        public override string Solution => "Amend the VOLM subfield of the CATD field.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.ExchangeSet;
        public override Group Group => Group.Dataset_Entries;
        public string Volume { get; set; }
        public string FileName { get; set; }
    }
}
