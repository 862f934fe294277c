/*
 * Holds a feature type's date, period, name, status and text attributes, with STATUS validated,
 * and gives the base class two valid primitives, a description and a constant scale value of 1.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

public class CTSARE
	:
	S57Object,
	IDate,
	IBaseDate,
	IName,
	IPer,
	IInfo,
	IText,
	IScam
{
	public string? DATEND  { set; get; }
	public string? DATSTA  { set; get; }
	public string? NOBJNM  { set; get; }
	public string? OBJNAM  { set; get; }
	public string? PEREND  { set; get; }
	public string? PERSTA  { set; get; }
	[S57Attribute.STATUSValidation]
	public List<int>? STATUS  { set; get; }
	public string? INFORM  { set; get; }
	public string? NINFOM  { set; get; }
	public string? NTXTDS  { set; get; }
	public string? TXTDSC  { set; get; }
	public uint?   SCAMAX  { set; get; }
	public uint?   SCAMIN  { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override string Description => "Cargo transhipment area";
	/// <summary>
	/// Returns 1 whatever the attributes or geometry.
	/// </summary>
	public override int?   ScaminScale() => 1;

	public CTSARE() { }
}
