/*
 * Defines a feature type with validated attribute properties and two class-level checks, allowing
 * three primitives. Whether scale minimum is permitted depends on Coincident.Coincindent comparing
 * the object's FRID with COALNE_ves on its tree, and ScaminScale derives its value from that
 * answer.
 */
using S57Lib.Geomery;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

[S57CheckedAttribute.DAMCON.DamconNotCoveredByLndareChecked]
[S57CheckedAttribute.DAMCON.DamconCatdamDoesNotDisplayChecked]
public class DAMCON
	:
	S57Object,
	IDate,
	IBaseDate,
	IName,
	IInfo,
	IText,
	IScam
{
	[S57Attribute.CATDAMValidation]
	public int? CATDAM { set; get; }
	[S57Attribute.COLOURValidation]
	public List<int>? COLOUR { set; get; }
	[S57Attribute.COLPATValidation]
	public List<int>? COLPAT { set; get; }
	[S57Attribute.CONDTNValidation]
	public int? CONDTN { set; get; }
	[S57Attribute.CONRADValidation]
	public int? CONRAD { set; get; }
	[S57Attribute.CONVISValidation]
	public int? CONVIS { set; get; }
	public string? DATEND { set; get; }
	public string? DATSTA { set; get; }
	public double? HEIGHT { set; get; }
	[S57Attribute.NATCONValidation]
	public List<int>? NATCON { set; get; }
	public string? NOBJNM { set; get; }
	public string? OBJNAM { set; get; }
	public double? VERACC { set; get; }
	[S57Attribute.VERDATValidation]
	public int? VERDAT { set; get; }
	public double? VERLEN { set; get; }
	public string? INFORM { set; get; }
	public string? NINFOM { set; get; }
	public string? NTXTDS { set; get; }
	public string? TXTDSC { set; get; }
	public uint? SCAMAX { set; get; }
	public uint? SCAMIN { set; get; }

	/// <summary>
	/// Static list shared by all instances.
	/// </summary>
	private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.L, PRIM.A };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override string Description => "Dam";

	public override bool ScaminNotPermitted()
	{
		// Recomputed on every call, including the call made from ScaminScale.
		if (Coincident.Coincindent(FRID, FRID.S57Tree.COALNE_ves))
			return true;
		return false;
	}
	public override int? ScaminScale()
	{
		// Permitted gives 3; not permitted gives null rather than a scale.
		if (!ScaminNotPermitted())
			return 3;
		return null;
	}
	public DAMCON() { }
}
