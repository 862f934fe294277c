/*
 * Holds name and text attributes for a feature type that keeps member objects in AggegateMembers,
 * allows one primitive, carries one class-level check and reports scale minimum as not permitted.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;


[S57CheckedAttribute.C_AGGR.RectrcNavlneOrientMismatchChecked]
public class C_AGGR
	:
	S57Object,
	IName,
	IInfo,
	IText,
	IPicrep,
	IScam
{
	public string? NOBJNM { set; get; }
	public string? OBJNAM { set; get; }
	public string? INFORM { set; get; }
	public string? NINFOM { set; get; }
	public string? NTXTDS { set; get; }
	public string? TXTDSC { set; get; }
	public string? PICREP { set; get; }
	public uint?   SCAMAX { set; get; }
	public uint?   SCAMIN { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.N };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override string Description => "Aggregation";

	/// <summary>
	/// Starts as an empty list, so it is not null after construction; internal, so only this
	/// assembly can read or replace it.
	/// </summary>
	internal List<S57Object> AggegateMembers { set; get; } = [];

	public override bool ScaminNotPermitted() => true;

	public C_AGGR() { }
}
