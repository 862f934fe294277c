
/*
 * Describes the S-58 check 559 findings about STATUS values that must not appear together on one
 * feature. The abstract base holds the two conflicting codes in First and Second, which the caller
 * sets, and turns them into XmlMessage through the shared AttributeValue table. It also fixes the
 * check number, reference, category and group. Seven subclasses, A to G, each supply one sub-check
 * letter through PdfNo plus its description, and all of them share the same message and solution
 * text.
 */
namespace S57Lib.S57ObjectError.InvalidStatusCombination
{
	/// <summary>
	/// Check 559
	/// </summary>
	public abstract class InvalidStatusCombination : Errors.Error
	{
		/// <summary>
		/// First and Second default to 0, which has no entry in AttributeValue, so unset codes
		/// print as "0 ()".
		/// </summary>
		public int First { get; set; }
		/// <summary>
		/// A code missing from the table maps to an empty string; the plain indexer alone would
		/// throw KeyNotFoundException.
		/// </summary>
		private string FirstText => AttributeValue.ContainsKey(First) ? AttributeValue[First] : string.Empty;
		public int Second { get; set; }
		private string SecondText => AttributeValue.ContainsKey(Second) ? AttributeValue[Second] : string.Empty;

		/// <summary>
		/// A single static table shared by all instances and subclasses. Being readonly stops the
		/// field from being replaced, but entries can still be added or changed.
		/// </summary>
		public static readonly Dictionary<int, string> AttributeValue = new Dictionary<int, string>() {
			{ 1, "permanent" }, { 2, "occasional" }, { 3, "recommended" }, { 4, "not in use" }, { 5, "periodically/intermittent" },
			{ 6, "reserved" }, { 7, "temporary" }, { 8, "private" }, { 9, "mandatory" }, { 10, "destroyed/ruined" },
			{ 11, "extinguished" }, { 12, "illuminated" }, { 13, "historic" }, { 14, "public" }, { 15, "synchronized" },
			{ 16, "watched" }, { 17, "un-watched" }, { 18, "existence doubtful" } };
		/// <summary>
		/// The subclasses declare no constructors, so each one runs this constructor and gets the
		/// same SpecialTitle.
		/// </summary>
		public InvalidStatusCombination() : base()
		{
			SpecialTitle = "InvalidStatusCombination";
		}
		public sealed override string No { get { return "559"; } }
		/// <summary>
		/// Example: First 1 and Second 7 give "The combination of values 1 (permanent) and 7
		/// (temporary) for STATUS is invalid." The property is sealed, so every sub-check uses this
		/// wording.
		/// </summary>
		public sealed override string XmlMessage { get { return string.Format("The combination of values {0} ({1}) and {2} ({3}) for STATUS is invalid.", First, FirstText, Second, SecondText); } }
		/// <summary>
		/// Unlike No and XmlMessage, the reference is not sealed, so a subclass could override it.
		/// </summary>
		public override string XmlReference { get { return "S-58, Ed. 6.1.0, checks 559a-559g\nS-57 Appendix A, ch. 2 (code 149)"; } }
		public override Errors.Cat Cat { get { return Errors.Cat.E; } }
		public override Errors.Category Category { get { return Errors.Category.Attribute; } }
		public override Errors.Group Group { get { return Errors.Group.Feature_and_Geometry_Entries; } }
	}
	/// <summary>
	/// Check 559a
	/// </summary>
	public class InvalidStatusCombinationA : InvalidStatusCombination
	{
		/// <summary>
		/// Sub-check 559a: permanent together with occasional, periodic/intermittent or temporary.
		/// </summary>
		public override string PdfNo { get { return "559a"; } }

		public override string Descripton { get { return "For each feature object where STATUS includes the value 1 (permanent) in combination with at least one of 2 (occasional), 5 (periodic/intermittent) or 7 (temporary)."; } }
		public override string Message { get { return "Illogical combination of STATUS values."; } }
		public override string Solution { get { return "Amend values for STATUS."; } }
	}
	/// <summary>
	/// Check 559b
	/// </summary>
	class InvalidStatusCombinationB : InvalidStatusCombination
	{
		/// <summary>
		/// Declared without an access modifier, so this and the classes C to G are internal to
		/// their assembly, whereas InvalidStatusCombinationA is public.
		/// </summary>
		public override string PdfNo { get { return "559b"; } }
		public override string Descripton { get { return "For each feature object where STATUS includes the value 3 (recommended) in combination with at least one of 4 (not in use) or 11 (extinguished)."; } }
		public override string Message { get { return "Illogical combination of STATUS values."; } }
		public override string Solution { get { return "Amend values for STATUS."; } }
	}
	/// <summary>
	/// Check 559c
	/// </summary>
	class InvalidStatusCombinationC : InvalidStatusCombination
	{
		public override string PdfNo { get { return "559c"; } }
		public override string Descripton { get { return "For each feature object where STATUS includes the value 4 (not in use) in combination with at least one of 5 (periodic/intermittent) or 9 (mandatory)."; } }
		public override string Message { get { return "Illogical combination of STATUS values."; } }
		public override string Solution { get { return "Amend values for STATUS."; } }
	}
	/// <summary>
	/// Check 559d
	/// </summary>
	class InvalidStatusCombinationD : InvalidStatusCombination
	{
		public override string PdfNo { get { return "559d"; } }
		public override string Descripton { get { return "For each feature object where STATUS includes the value 5 (periodic/intermittent) in combination with 11 (extinguished)."; } }
		public override string Message { get { return "Illogical combination of STATUS values."; } }
		public override string Solution { get { return "Amend values for STATUS."; } }
	}
	/// <summary>
	/// Check 559e
	/// </summary>
	class InvalidStatusCombinationE : InvalidStatusCombination
	{
		public override string PdfNo { get { return "559e"; } }
		public override string Descripton { get { return "For each feature object where STATUS includes the value 9 (mandatory) in combination with 11 (extinguished)."; } }
		public override string Message { get { return "Illogical combination of STATUS values."; } }
		public override string Solution { get { return "Amend values for STATUS."; } }
	}
	/// <summary>
	/// Check 559f
	/// </summary>
	class InvalidStatusCombinationF : InvalidStatusCombination
	{
		public override string PdfNo { get { return "559f"; } }
		/// <summary>
		/// Sub-check 559f pairs codes 16 and 17; both are in AttributeValue, so XmlMessage names
		/// them "watched" and "un-watched".
		/// </summary>
		public override string Descripton { get { return "For each feature object where STATUS includes the value16(watched) in combination with 17 (un-watched)."; } }
		public override string Message { get { return "Illogical combination of STATUS values."; } }
		public override string Solution { get { return "Amend values for STATUS."; } }
	}
	/// <summary>
	/// Check 559g
	/// </summary>
	class InvalidStatusCombinationG : InvalidStatusCombination
	{
		public override string PdfNo { get { return "559g"; } }
		public override string Descripton { get { return "For each feature object where STATUS includes the value 8 (private) in combination with 14 (public)"; } }
		public override string Message { get { return "Illogical combination of STATUS values."; } }
		public override string Solution { get { return "Amend values for STATUS."; } }
	}
}
