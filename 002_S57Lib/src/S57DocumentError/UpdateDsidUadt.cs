/*
 * Error for check 1522b, raised when an update file (extension other than .000) has a UADT value
 * in DSID. The other texts are fixed, but XmlMessage is built from the Value and DSID properties
 * the caller sets.
 */
namespace S57Lib.S57DocumentError
{
    public class UpdateDsidUadt : Errors.Error
    {
        public override string No => "1522b";

        public override string Descripton => 
            "If the file extension is not “.000” AND the UADT subfield of the DSID field is notNull.";

        public override string Message => "UADT is notNull for an update.";

        /// <summary>
        /// DSID must be set before this is read, since its RCNM and RCID are dereferenced. RCNM is
        /// cast to int, so it prints as a number, and the expected value shown is blank.
        /// </summary>
        public override string XmlMessage =>
            $"RCNM: {(int)DSID.RCNM}, RCID: {DSID.RCID}. Value \"{Value}\" is invalid for subfield DSID/UADT. " +
            $"Expected \"        \".";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, checks 26a, 533 and 1522b\n" +
            "S-57, Ed. 3.1, Part 3 § 7.2.2.1 and 7.3\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 5.7\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.2";

        public override string Solution => "Encode UADT as missing subfield value.";

        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.DataModel;
        public string Value { get; set; }
        public Object.DSID DSID { get; set; }
        public override Errors.Group Group => Errors.Group.Dataset_Entries;
    }
}
