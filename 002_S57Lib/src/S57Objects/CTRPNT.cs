/*
 * Holds a feature type's nullable attributes, with CATCTR and VERDAT checked by validation
 * attributes, and gives the base class one valid primitive, a description and a constant scale
 * value of 1.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

public class CTRPNT
	:
	S57Object,
	IDate,
	IBaseDate,
	IName,
	IInfo,
	IText,
	IPicrep,
	IScam
{
	[S57Attribute.CATCTRValidation]
	public int?    CATCTR  { set; get; }
	public string? DATEND  { set; get; }
	public string? DATSTA  { set; get; }
	public double? ELEVAT  { set; get; }
	public string? NOBJNM  { set; get; }
	public string? OBJNAM  { set; get; }
	public double? VERACC  { set; get; }
	[S57Attribute.VERDATValidation]
	public int?    VERDAT  { set; get; }
	public string? INFORM  { set; get; }
	public string? NINFOM  { set; get; }
	public string? NTXTDS  { set; get; }
	public string? TXTDSC  { set; get; }
	public string? PICREP  { set; get; }
	public uint?   SCAMAX  { set; get; }
	public uint?   SCAMIN  { set; get; }

	/// <summary>
	/// A single static list shared by every instance and exposed through ValidPRIMS.
	/// </summary>
	private static List<PRIM> pRIMs = new() { PRIM.P };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override string Description => "Control point";
	public override int?   ScaminScale() => 1;

	public CTRPNT() { }
}
