/*
 * Holds a feature type's date, period and text attributes, with three class-level attributes
 * attaching checks, and gives the base class two valid primitives, a description and a constant
 * scale value of 4.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

[S57CheckedAttribute.CTNARE.INFORMTXTDSCRequired]
[S57CheckedAttribute.CTNARE.INFORMTXTDSCNull]
[S57CheckedAttribute.CTNARE.CtnareDepcntChecked]
public class CTNARE
	:
	S57Object,
	IDate,
	IBaseDate,
	IPer,
	IInfo,
	IText,
	IScam
{
	public string? DATEND { set; get; }
	public string? DATSTA { set; get; }
	public string? PEREND { set; get; }
	public string? PERSTA { set; get; }
	public string? INFORM { set; get; }
	public string? NINFOM { set; get; }
	public string? NTXTDS { set; get; }
	public string? TXTDSC { set; get; }
	public uint?   SCAMAX { set; get; }
	public uint?   SCAMIN { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override string Description => "Caution area";
	/// <summary>
	/// The same value for every instance, whatever its attributes.
	/// </summary>
	public override int?   ScaminScale() => 4;

	public CTNARE() { }
}
