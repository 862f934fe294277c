/*
 * Holds a feature type's nullable attributes, with CATCHP and STATUS checked by validation
 * attributes, and gives the base class two valid primitives, a description and a constant scale
 * value of 1.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

public class CHKPNT
	:
	S57Object,
	IName,
	IInfo,
	IText,
	IScam
{
	[S57Attribute.CATCHPValidation]
	public int?    CATCHP  { set; get; }
	public string? NOBJNM  { set; get; }
	public string? OBJNAM  { set; get; }
	public string? INFORM  { set; get; }
	public string? NINFOM  { set; get; }
	public string? NTXTDS  { set; get; }
	public string? TXTDSC  { set; get; }
	public uint?   SCAMAX  { set; get; }
	public uint?   SCAMIN  { set; get; }

	/// <summary>
	/// One static list shared by every instance of the class.
	/// </summary>
	private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	[S57Attribute.STATUSValidation]
	public List<int>? STATUS { set; get; }

	public override        string Description    => "Checkpoint";
	public override        int?   ScaminScale() => 1;
	public CHKPNT() { }
}
