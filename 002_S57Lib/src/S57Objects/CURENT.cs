/*
 * Holds a feature type's nullable attributes, two of them required, and gives the base class one
 * valid primitive, a description and a constant scale value of 3; it has no TXTDSC or NTXTDS.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects;

public class CURENT
	:
	S57Object,
	IDate,
	IBaseDate,
	IName,
	IPer,
	IInfo,
	IScam
{
	/// <summary>
	/// Nullable type but Required: a null CURVEL fails DataAnnotations validation, as does a null
	/// ORIENT below.
	/// </summary>
	[Required]
	public double? CURVEL  { set; get; }
	public string? DATEND  { set; get; }
	public string? DATSTA  { set; get; }
	public string? NOBJNM  { set; get; }
	public string? OBJNAM  { set; get; }
	[Required]
	public double? ORIENT  { set; get; }
	public string? PEREND  { set; get; }
	public string? PERSTA  { set; get; }
	public string? INFORM  { set; get; }
	public string? NINFOM  { set; get; }
	public uint?   SCAMAX  { set; get; }
	public uint?   SCAMIN  { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.P };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override string Description => "Current - non - gravitational";
	public override int?   ScaminScale() => 3;

	public CURENT() { }
}
