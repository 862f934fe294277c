/*
 * Holds a required NATION plus text attributes for a feature type and gives the base class one
 * valid primitive, a description and a constant scale value of 2.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects;

public class CUSZNE
	:
	S57Object,
	IInfo,
	IText,
	IScam
{
	[Required]
	[S57Attribute.NATIONValidation]
	public string  NATION { set; get; }
	public string? INFORM { set; get; }
	public string? NINFOM { set; get; }
	public string? NTXTDS { set; get; }
	public string? TXTDSC { set; get; }
	public uint?   SCAMAX { set; get; }
	public uint?   SCAMIN { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.A };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override string Description => "Custom zone";
	public override int?   ScaminScale() => 2;

	public CUSZNE() { }
}
