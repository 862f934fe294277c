/*
 * Reports an escape sequence in a data descriptive field that does not match the lexical level set
 * by a DSSI subfield. The caller fills Field, LexLevel, SeqEscValue and Source, and the four text
 * properties rebuild one sentence from them on every read.
 */
namespace S57Lib.S57DocumentError
{
    internal class TruncEscSeqLexLevel : Errors.Error
    {
        /// <summary>
        /// No returns the class name instead of a check number.
        /// </summary>
        public override string No => nameof(TruncEscSeqLexLevel);

        /// <summary>
        /// Set the four properties before reading any text. An unset string interpolates as nothing
        /// and LexLevel as 0, which gives "Truncated escape sequence "" for data descriptive field
        /// doesn't match lexical level 0 defined by DSSI/."
        /// </summary>
        public override string Descripton =>
            $"Truncated escape sequence \"{SeqEscValue}\" for data descriptive " +
            $"field {Field} doesn't match lexical level {LexLevel} defined by DSSI/{Source}.";

        public override string Message =>
            $"Truncated escape sequence \"{SeqEscValue}\" for data descriptive " +
            $"field {Field} doesn't match lexical level {LexLevel} defined by DSSI/{Source}.";

        public override string XmlMessage =>
            $"Truncated escape sequence \"{SeqEscValue}\" for data descriptive " +
            $"field {Field} doesn't match lexical level {LexLevel} defined by DSSI/{Source}.";

        public override string XmlReference =>
            "S-57, Ed. 3.1, Part 3 Annex A § A.2.4.1\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 3.5.5 and 3.11";
        public override string Solution =>
            $"Truncated escape sequence \"{SeqEscValue}\" for data descriptive " +
            $"field {Field} doesn't match lexical level {LexLevel} defined by DSSI/{Source}.";
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.DataModel;
        public string Field { get; set; }
        public int LexLevel { get; set; }
        public string SeqEscValue { get; set; }
        public string Source { get; set; }
        public override Errors.Group Group => Errors.Group.Dataset_Entries;
    }
}
