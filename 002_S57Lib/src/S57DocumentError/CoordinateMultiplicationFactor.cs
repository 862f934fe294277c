/*
 * Describes a warning for a DSPM/COMF coordinate multiplication factor other than 10000000.
 * Descripton, Message, XmlMessage and Solution all produce the same text from the assigned DSPM
 * record.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    internal class CoordinateMultiplicationFactor : Error
    {
        /// <summary>
        /// No holds a name rather than a check number, and XmlReference cites no S-58 check.
        /// </summary>
        public override string No => "CoordinateMultiplicationFactor";
        /// <summary>
        /// Built on each read, so DSPM must be set first. For example, COMF 1000000 gives "...
        /// 1000000 is not the recommended value for subfield DSPM/COMF. Expected 10000000." after
        /// the record's RCNM integer and RCID.
        /// </summary>
        public override string Descripton =>
            $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}. " +
            $"{DSPM.COMF} is not the recommended value for subfield DSPM/COMF. Expected 10000000.";
        public override string Message =>
            $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}. " +
            $"{DSPM.COMF} is not the recommended value for subfield DSPM/COMF. Expected 10000000.";
        public override string XmlMessage =>
            $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}. " +
            $"{DSPM.COMF} is not the recommended value for subfield DSPM/COMF. Expected 10000000.";
        public override string XmlReference => "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.7";
        public override string Solution =>
            $"RCNM: {(int)DSPM.RCNM}, RCID: {DSPM.RCID}. " +
            $"{DSPM.COMF} is not the recommended value for subfield DSPM/COMF. Expected 10000000.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.DataModel;
        public override Group Group => Group.Dataset_Entries;
        public S57Lib.Object.DSPM DSPM { get; set; }
    }
}
