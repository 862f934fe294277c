/*
 * Holds name and text attributes for a feature type that keeps related objects in the public
 * AssociatedMembers list, allows one primitive and reports scale minimum as not permitted.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

public class C_ASSO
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
	public override string Description => "Association";

	public override bool ScaminNotPermitted() => true;

	/// <summary>
	/// Initialised empty, so callers can add members without a null check.
	/// </summary>
	public List<S57Object> AssociatedMembers { set; get; } = new();

	public C_ASSO() { }
}
