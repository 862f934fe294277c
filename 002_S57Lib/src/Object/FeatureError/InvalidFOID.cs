/*
 * Describes the internal error for an invalid FOID subfield value. The caller sets Value and
 * SubFieldName, which XmlMessage combines with the record's RCNM and RCID.
 */
namespace S57Lib.Object.FeatureError
{
    internal class InvalidFOID : Errors.Error
    {
        public override string No => "7";
        public override string Descripton => "For each feature object with invalid AGEN, FIDN or FIDS values.";
        public override string Message => "Invalid values of AGEN, FIDN or FIDS.";
        /// <summary>
        /// For Value 0 and SubFieldName "FIDS", the text ends "Value 0 is invalid for subfield
        /// FOID/FIDS."
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. Value {Value} is invalid for subfield FOID/{SubFieldName}.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 7\nS-57, Ed. 3.1, Part 3 § 4.3.1 and 4.3.2";
        public override string Solution => "Amend AGEN, FIDN or FIDS value.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.DataModel;

        /// <summary>
        /// Set through the property initialiser. It stays 0 and SubFieldName stays null if not
        /// assigned.
        /// </summary>
        public uint Value { get; set; }
        public string SubFieldName { get; set; }
    }
}
