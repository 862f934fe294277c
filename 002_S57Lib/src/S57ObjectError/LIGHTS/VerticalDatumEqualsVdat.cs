
/*
 * Holds the fixed report texts for S-58 check 1755, a LIGHTS object whose VERDAT repeats the
 * dataset value in DSPM/VDAT. All members return constants.
 */
namespace S57Lib.S57ObjectError.LIGHTS
{
	/// <summary>
	/// Check 1755
	/// </summary>
	public class VerticalDatumEqualsVdat : Errors.Error
	{
		public override string No { get { return "1755"; } }
		public override string Descripton { get { return "For each LIGHTS feature object where VERDAT is Known AND is Equal to the value of VERDAT in the VDAT subfield of the DSPM field."; } }
		public override string Message { get { return "LIGHTS object with VERDAT which is identical to that in the VDAT subfield of the DSPM field."; } }
		public override string XmlMessage { get { return "VERDAT is equal to DSPM/VDAT."; } }
		public override string XmlReference { get { return "S-58, Ed. 6.1.0, check 1755\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.6\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.1"; } }
		public override string Solution { get { return "Remove VERDAT from LIGHTS object."; } }
		public override Errors.Cat Cat { get { return Errors.Cat.E; } }
		/// <summary>
		/// Filed under Category.Metadata rather than Attribute, since the comparison is against the
		/// VDAT subfield of the DSPM field, not against another feature.
		/// </summary>
		public override Errors.Category Category { get { return Errors.Category.Metadata; } }
	}
}
