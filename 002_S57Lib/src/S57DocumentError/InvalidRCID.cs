using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error for an RCID outside 1 to 4294967294. The caller provides the NAME and a
    /// record type label in objType, which together build the XML message. No and XmlReference are
    /// sealed, so subclasses cannot change the check number or references.
    /// </summary>
    public class InvalidRCID : Error
    {
        public sealed override string No => "5";

        public override string Descripton => "For each RCID which is Less than 1 " +
            "OR Greater than 2**32 -2 (4294967294).";

        public override string Message => "RCID is out of range.";

        public sealed override string XmlReference => "S-58, Ed. 6.1.0, checks 5 and 26a\n" +
            "S-57, Ed. 3.1, Part 3 § 2.2.2, 7.2.2.1 and 7.3";

        /// <summary>
        /// RCNM and RCID come from NAME, which must be set. objType is placed before "/RCID", so a
        /// label such as "FRID" yields "FRID/RCID".
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)NAME.RCNM}, RCID: {NAME.RCID}. " +
           $"Value {(int)NAME.RCID} is invalid " + $"for subfield {objType}/RCID. Expected a value greater than or equal to 1.";


        public override string Solution => "Amend RCID value";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        public override Group Group => Group.Dataset_Entries;

        public NAME NAME { get; set; }

        public string objType { get; set; }
    }
}
