/*
 * Describes a DSID or DSPM COMT subfield whose text is not all ASCII. XmlMessage is built from the
 * record identifiers and the offending value, all set by the caller.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class ComtNotAscii : Error
    {
        public override string No => "95";
        public override string Descripton => "If the COMT subfield of the DSID and DSPM fields contains text which is not lexical level (0).";
        public override string Message => "COMT subfield contains text which is not lexical level (0).";
        /// <summary>
        /// The subfield name is chosen from RCNM: RCNM.DS yields "DSID/COMT" and any other value
        /// yields "DSPM/COMT". RCNM is printed as its integer and Value is printed inside quotes.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)RCNM}, RCID: {RCID}." + 
            $" Value \"{Value}\" is invalid for subfield " + (RCNM == RCNM.DS ? "DSID" : "DSPM") + "/COMT."
             + " Expected all ASCII characters.";
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26a and 95\nS-57, Ed. 3.1, Part 3 § 2.4";
        public override string Solution => "Amend text to conform to lexical level (0).";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.DataModel;
        /// <summary>
        /// The property shares its type's name, so RCNM.DS in XmlMessage still resolves to the enum
        /// member.
        /// </summary>
        public RCNM RCNM { get; set; }
        public uint RCID { get; set; }
        public string Value { get; set; }
    }
}
