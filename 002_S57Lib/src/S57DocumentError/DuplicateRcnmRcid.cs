/*
 * Describes the error for a record whose NAME (RCNM plus RCID) appears twice in a file. The
 * duplicated NAME is supplied through the public constructor and goes into the XML message, along
 * with a field label taken from the inherited FRID and VRID members.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    internal class DuplicateRcnmRcid : Error
    {
        /// <summary>
        /// The only usable constructor, so every instance has the duplicated NAME for XmlMessage.
        /// </summary>
        public DuplicateRcnmRcid(NAME nAME)
        {
            NAME = nAME;
        }
        private DuplicateRcnmRcid()
        { /*never use*/}

        public readonly NAME NAME;

        public override string No => "3";

        public override string Descripton => "For each record where the record identifier NAME (concatenation of " +
            "the RCNM & RCID subfields) is not unique within the file.";

        public override string Message => "Record identifier NAME is not unique.";

        public override string Solution => "Amend Record identifier NAME to be unique.";

        public override Cat Cat => Cat.C;

        /// <summary>
        /// Empty, so no object list goes with this report.
        /// </summary>
        public override string ObjectsText => string.Empty;

        /// <summary>
        /// Both identifier parts are cast to int. The label is "FRID" when FRID is set, else "VRID"
        /// when VRID is set, else empty; FRID wins if both are set.
        /// </summary>
        public override string XmlMessage => $"RCNM: {(int)NAME.RCNM}, " +
            $"RCID: {(int)NAME.RCID}, " +
            $"Field: {(FRID is not null ? "FRID" : (VRID is not null ? "VRID" : ""))}. RCNM/RCID is duplicated within the dataset.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 3\n" +
            "S-57, Ed. 3.1, Part 3 § 2.2";

        public override Category Category => Category.DataModel;
    }
}
