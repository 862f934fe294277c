/*
 * Holds a feature type's name and text attributes plus a required NATION, and gives the base class
 * one valid primitive, a description and a constant scale value of 3.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects;

public class COSARE
	:
	S57Object,
	IName,
	IInfo,
	IText,
	IScam
{
	/// <summary>
	/// Both attributes apply to NATION; Required fails DataAnnotations validation when it is null.
	/// </summary>
	[Required]
	[S57Attribute.NATIONValidation]
	public string  NATION { set; get; }
	public string? NOBJNM { set; get; }
	public string? OBJNAM { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.A };
	protected override List<PRIM> ValidPRIMS => pRIMs;

	public string? INFORM { set; get; }
	public string? NINFOM { set; get; }
	public string? NTXTDS { set; get; }
	public string? TXTDSC { set; get; }
	public uint?   SCAMAX { set; get; }
	public uint?   SCAMIN { set; get; }

	public override        string Description    => "Continental shelf area";
	public override        int?   ScaminScale() => 3;

	public COSARE() { }
}
