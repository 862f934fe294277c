/*
 * Holds the attributes of one feature type as nullable properties, with STATUS checked by its
 * validation attribute, and gives the base class one valid primitive, a description and a fixed
 * scale value.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

public class CGUSTA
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
	public string? DATEND { set; get; }
	public string? DATSTA { set; get; }
	public string? NOBJNM { set; get; }
	public string? OBJNAM { set; get; }
	public string? PEREND { set; get; }
	public string? PERSTA { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.P };
	protected override List<PRIM> ValidPRIMS => pRIMs;

	[S57Attribute.STATUSValidation]
	public List<int>? STATUS { set; get; }

	public string? INFORM { set; get; }
	public string? NINFOM { set; get; }
	public string? NTXTDS { set; get; }
	public string? TXTDSC { set; get; }
	public uint?   SCAMAX { set; get; }
	public uint?   SCAMIN { set; get; }

	public override        string Description    => "Coastguard station";
	/// <summary>
	/// Constant result: neither attribute values nor geometry play any part in it.
	/// </summary>
	public override        int?   ScaminScale() => 1;

	public CGUSTA() { }
}
