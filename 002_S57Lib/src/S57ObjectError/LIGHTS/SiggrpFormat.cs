
/*
 * Reports S-58 check 541b, a SIGGRP value that is not bracketed, and carries the offending text in
 * Value so the XML message can quote it.
 */
namespace S57Lib.S57ObjectError.LIGHTS
{
	public class SiggrpFormat : Errors.Error
	{
		public string Value { get; set; }

		public override string No { get { return "541b"; } }
		public override string Descripton { get { return "For each LIGHTS feature object where LITCHR is Not Equal to 1 (Fixed) where SIGGRP does not start and finish with a bracket."; } }
		public override string Message { get { return "SIGGRP is incorrectly formatted."; } }
        /// <summary>
        /// Example: Value "2" gives "The format of value "2" is invalid for attribute SIGGRP.
        /// Expected format: (c)(c)....". A null Value concatenates as empty, giving "".
        /// </summary>
        public override string XmlMessage { get { return "The format of value \"" + Value + "\" is invalid for attribute SIGGRP. Expected format: (c)(c)...."; } }
		public override string XmlReference { get { return "S-58, Ed. 6.1.0, checks 26b, 541b and 542\nS-57 Appendix A, ch. 2 (code 141)"; } }
		public override string Solution { get { return "Ensure SIGGRP is correctly formatted with appropriate brackets."; } }
		public override Errors.Cat Cat { get { return Errors.Cat.E; } }
		public override Errors.Category Category { get { return Errors.Category.Attribute; } }
	}
}
