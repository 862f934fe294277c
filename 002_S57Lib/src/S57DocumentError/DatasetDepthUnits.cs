
/*
 * Describes a DSPM DUNI value other than 1 (metres), composing XmlMessage from the assigned DSPM
 * record on each read.
 */
namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Uses fully qualified S57Lib.Errors names because the file imports no namespaces.
    /// </summary>
    public class DatasetDepthUnits : S57Lib.Errors.Error
    {
        public override string No => "524";
        public override string Descripton => "If the DUNI subfield of the DSPM field is Not equal to 1 (metres).";
        public override string Message => "DUNI does not equal 1 (metres).";
        /// <summary>
        /// DUNI is interpolated directly rather than cast to int as COUN is, so it prints in
        /// whatever form its type formats to.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}." +
            $" Value {DSPM.DUNI} is invalid for subfield DSPM/DUNI." +
            $" Expected 1.";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 524\nS-57 ENC Product Specification, Ed. 2.0, § 4.4";
        public override string Solution => "Set the DUNI subfield to 1 (metres).";
        public override S57Lib.Errors.Cat Cat => S57Lib.Errors.Cat.C;
        public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Metadata;
        /// <summary>
        /// Replaces the base objects text with an empty string.
        /// </summary>
        public override string ObjectsText => string.Empty;
        public S57Lib.Object.DSPM DSPM { get; set; }
        public override S57Lib.Errors.Group Group => S57Lib.Errors.Group.Dataset_Entries;
    }
}
