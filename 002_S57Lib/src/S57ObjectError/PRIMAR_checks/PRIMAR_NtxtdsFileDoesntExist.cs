/*
 * Defines three exchange-set checks for a file, named by an attribute, that does not exist. They
 * derive from ReferencedFileName rather than Error and differ only in No.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.PRIMAR_checks
{
    public class PRIMAR_NtxtdsFileDoesntExist : ReferencedFileName
    {
        public override string No => "PRIMAR_NtxtdsFileDoesntExist";

        /// <summary>
        /// Descripton, Message and Solution are null and XmlReference is empty, so any reader of
        /// these members receives null or empty text for all three classes.
        /// </summary>
        public override string Descripton => null;

        public override string Message => null;

        /// <summary>
        /// The message is built on every read from the inherited Error and Attr values, so both
        /// must be set before the message is read. Both subclasses reuse this template unchanged.
        /// </summary>
        public override string XmlMessage => $"File {Error} referenced by {Attr} doesn't exist.";

        public override string XmlReference => "";

        public override string Solution => null;

        public override Cat Cat => Cat.W;

        public override Category Category => Category.ExchangeSet;
    }

    public class PRIMAR_PicrepFileDoesntExist : PRIMAR_NtxtdsFileDoesntExist
    {
        public override string No => "PRIMAR_PicrepFileDoesntExist";
    }

    public class PRIMAR_TxtdscFileDoesntExist : PRIMAR_NtxtdsFileDoesntExist
    {
        public override string No => "PRIMAR_TxtdscFileDoesntExist";
    }

}
