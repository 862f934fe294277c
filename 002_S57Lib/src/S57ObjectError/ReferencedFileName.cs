
/*
 * Covers four file-reference checks with one class. ErrorNumber selects the entry that Descripton,
 * Message and Solution read from the three dictionaries, while XmlMessage combines Attr and Error.
 * Callers therefore set all three fields before reading the texts. No and XmlReference stay the
 * same whatever ErrorNumber holds.
 */
namespace S57Lib.S57ObjectError
{
    public class ReferencedFileName : Errors.Error
    {
        /// <summary>
        /// Undefined is the only member with no entry in any of the dictionaries below.
        /// </summary>
        internal enum Number
        {
            No1011,
            No1015,
            No1023,
            No1766,
            Undefined
        }


        /// <summary>
        /// The three dictionaries share the same four keys. They are instance fields, so each
        /// report object builds its own copies.
        /// </summary>
        Dictionary<Number, string> descriptons = new Dictionary<Number, string>()
        {
            { Number.No1011, "For each feature object where TXTDSC, NTXTDS, PICREP is ‘notNull’ and references a file that is Not present in the exchange set OR their names do not conform to the ENC Product Specification." },
            { Number.No1015, "If the text and picture file names are not in accordance with the ENC Product Specification." },
            { Number.No1023, "For each picture file which is not in the TIF format." },
            { Number.No1766, "For each PICREP, TXTDSC and NTXTDS attribute that contains more than one file name." }
        };

        Dictionary<Number, string> messages = new Dictionary<Number, string>()
        {
            { Number.No1011, "Text or picture file referenced by a feature object is not present in the exchange set or its name is nonconformant." },
            { Number.No1015, "Text and picture file names have incorrect format/name." },
            { Number.No1023, "Picture file not in TIF format." },
            { Number.No1766, "PICREP, TXTDSC or NTXTDS contains more than one file name." },
        };

        Dictionary<Number, string> solutions = new Dictionary<Number, string>()
        {
            { Number.No1011, "Ensure referenced files exist and are named correctly." },
            { Number.No1015, "Use correctly formatted and named text and picture files." },
            { Number.No1023, "Replace picture file with TIF format version." },
            { Number.No1766, "Amend value of PICREP, TXTDSC or NTXTDS to only contain a single file name." },
        };



        public override string No => "1011, 1015 and 1766";
        /// <summary>
        /// An unset field holds No1011, the enum's first member. Set to Undefined, the lookups in
        /// Descripton, Message and Solution throw KeyNotFoundException.
        /// </summary>
        internal Number ErrorNumber;

        public override string Descripton => descriptons[ErrorNumber];

        public override string Message => messages[ErrorNumber];

        internal S57Attribute.Attr Attr;
        internal string Error;
        /// <summary>
        /// Attr is written by its enum name, and Error is appended after a space. A null Error
        /// prints as empty, leaving only that trailing space.
        /// </summary>
        public override string XmlMessage => string.Format("File name referenced by {0} is not in accordance with the ENC Product Specification. {1}", Attr, Error);

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 1011, 1015 and 1766\nS-57 ENC Product Specification, Ed. 2.0, § 5.4.1, 5.6.2, 5.6.3 and 5.6.4\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.3 and 4.8.20";

        public override string Solution => solutions[ErrorNumber];

        public override Errors.Cat Cat => Errors.Cat.C;

        public override Errors.Category Category => Errors.Category.DataModel;
    }
}
