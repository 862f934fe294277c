using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error for a base cell file (extension .000) whose DSID ISDT is earlier than
    /// its UADT. All texts are fixed. The DSID record is attached for the caller, and the messages
    /// do not read it.
    /// </summary>
    public class IsdtBeforeUadt : Error
    {
        public override string No => "1523b";

        public override string Descripton => "If the data set file name extension is Equal to “.000” " +
            "AND the ISDT subfield of the DSID field is Less than the value of the UADT subfield.";

        public override string Message => "The ISDT of a base cell file precedes the UADT.";

        public override string XmlMessage => "The DSID/ISDT occurs before the DSID/UADT.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1523b\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 5.7\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.2";

        public override string Solution => "Amend UADT or ISDT accordingly.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        public DSID DSID { get; set; }

        public override Group Group => Group.Dataset_Entries;
    }
}
