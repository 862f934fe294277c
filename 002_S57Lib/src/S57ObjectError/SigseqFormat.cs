
/*
 * Describes the report for a SIGSEQ value that does not follow the expected light-and-eclipse
 * layout. The class is internal, and its XML message quotes the offending value.
 */
namespace S57Lib.S57ObjectError
{
    class SigseqFormat : Errors.Error
    {
        public override string No => "557";

        public override string Descripton => "For each SIGSEQ attribute value which does not conform to the correct structure (that is string content is not in accordance with format specification).";

        public override string Message => "SIGSEQ attribute not formatted correctly.";

        /// <summary>
        /// Value is inserted verbatim between quotes. A null Value yields empty quotes.
        /// </summary>
        public override string XmlMessage => "The format of value \"" + Value + "\" is invalid for attribute SIGSEQ. Expected format: LL.LL+(EE.EE) or (EE.EE)+LL.LL.";

        public override string XmlReference => "S-58, Ed. 6.1.0, checks 26b and 557\nS-57 Appendix A, ch. 2 (code 143)";

        public override string Solution => "Amend formatting of SIGSEQ attribute value.";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.Attribute;

        public string Value { get; set; }
    }
}
