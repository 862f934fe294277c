/*
 * Holds a feature type's date, status and text attributes plus a required NATION, and gives the
 * base class one valid primitive, a description and a constant scale value of 3.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects;

public class CONZNE
	:
	S57Object,
	IDate,
	IBaseDate,
	IInfo,
	IText,
	IScam
{
	public string? DATEND { set; get; }
	public string? DATSTA { set; get; }
	/// <summary>
	/// Required makes DataAnnotations validation fail when NATION is null; NATIONValidation adds
	/// its own check of the value.
	/// </summary>
	[Required]
	[S57Attribute.NATIONValidation]
	public string  NATION { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.A };
	protected override List<PRIM> ValidPRIMS => pRIMs;

	[S57Attribute.STATUSValidation]
	public List<int>? STATUS { set; get; }

	public string? INFORM { set; get; }
	public string? NINFOM { set; get; }
	public string? NTXTDS { set; get; }
	public string? TXTDSC { set; get; }
	public uint?   SCAMAX { set; get; }
	public uint?   SCAMIN { set; get; }

	public override        string Description    => "Contiguous zone";
	public override        int?   ScaminScale() => 3;
	public CONZNE() { }
}
