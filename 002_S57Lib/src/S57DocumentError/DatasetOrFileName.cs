/*
 * Describes a dataset or file name that breaks the ENC naming rules. The caller sets ErrorСause
 * and Error: XmlMessage returns Error as given, and XmlReference appends a citation chosen by
 * ErrorСause from a lookup table.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class DatasetOrFileName : Error
    {
        /// <summary>
        /// Defaults to DatasetNameDoesntMatch, the first enum member, if never assigned.
        /// </summary>
        internal Сause ErrorСause;
        /// <summary>
        /// Holds the complete message text returned by XmlMessage; this field is what the name
        /// Error means inside this class.
        /// </summary>
        internal string Error;
        public override string No => "531";
        public override string Descripton => "If the Dataset file name is not in accordance with the ENC Product Specification.";
        public override string Message => "Dataset file name is not in accordance with the ENC Product Specification.";
        public override string XmlMessage => Error;

        /// <summary>
        /// Has one entry for each of the three Сause members, so every named cause resolves. An
        /// integer cast to Сause outside those members would throw on lookup.
        /// </summary>
        private Dictionary<Сause, string> XmlReferences = new Dictionary<Сause, string>()
        {
            { Сause.DatasetNameDoesntMatch, $"S-57 ENC Product Specification, Ed. 2.0, § 5.6.3 and 6.3.2.1`" },
            {Сause.DatasetName, $"S-57 ENC Product Specification, Ed. 2.0, § 5.6.1, 5.6.2, 5.6.3 and 6.3.2.1`" },
            {Сause.FileName, $"S-57 ENC Product Specification, Ed. 2.0, § 5.6.1, 5.6.2 and 5.6.3\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.3" }
        };
        /// <summary>
        /// Joins the fixed check 531 line and the cause-specific citation with a newline.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 531\n" + XmlReferences[ErrorСause];
        public override string Solution => "Amend file names.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.DataModel;        
        public override Group Group => Group.Dataset_Entries;

        /// <summary>
        /// The name begins with a non-Latin letter, so references must use that exact character, as
        /// ErrorСause does.
        /// </summary>
        internal enum Сause { DatasetNameDoesntMatch, DatasetName, FileName }
    }
}
