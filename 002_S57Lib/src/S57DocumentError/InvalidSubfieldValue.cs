using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the generic error for a subfield value outside its S-57 range. The caller fills
    /// the identity, value, subfield name and expected value, or replaces the whole text through
    /// SpecialXMLMessage. Group can also be redirected by setting isSpecialGroup and SpecialGroup
    /// together.
    /// </summary>
    internal class InvalidSubfieldValue : Error
    {
        public override string No => "26a";

        public override string Descripton => "For each subfield where the value is not within the " +
            "range defined in the S-57 format description.";

        public override string Message => "Subfield value does not conform to S-57 format specification.";

        /// <summary>
        /// The composed text is used only when SpecialXMLMessage is null. For example, RCID 7,
        /// Value "300", SubFieldName "FRID/PRIM" and ExpectedValue "1, 2, 3 or 255" gives "RCNM: n,
        /// RCID: 7. Value 300 is invalid for subfield FRID/PRIM. Expected 1, 2, 3 or 255."
        /// </summary>
        public override string XmlMessage => SpecialXMLMessage ??
            $"RCNM: {(int)RCNM}, RCID: {RCID}. " +
            $"Value {Value} is invalid " + $"for subfield {SubFieldName}. Expected {ExpectedValue}.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 26a\n" +
            "S-57, Ed. 3.1, Part 3 § 7.2.2.1 and 7.3";

        public override string Solution => "Amend subfield value.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        /// <summary>
        /// SpecialGroup is ignored unless isSpecialGroup is true, so setting only SpecialGroup has
        /// no effect.
        /// </summary>
        public override Group Group => isSpecialGroup ? SpecialGroup : Group.Feature_and_Geometry_Entries;

        public RCNM RCNM { get; set; }

        public uint RCID { get; set; }

        public string Value { get; set; }

        public string SubFieldName { get; set; }

        public string ExpectedValue { get; set; }

        public string SpecialXMLMessage { get; set; }

        public Group SpecialGroup { get; set; }

        public bool isSpecialGroup { get; set; }

        public override int MaxVldNum => 200;
    }
}
