/*
 * Holds only INFORM, NINFOM, NTXTDS, TXTDSC, PICREP and scale attributes, gives the base class an
 * empty primitive list and reports scale minimum as not permitted.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

public class C_STAC
	:
	S57Object,
	IInfo,
	IText,
	IPicrep,
	IScam
{
	public string? INFORM { set; get; }
	public string? NINFOM { set; get; }
	public string? NTXTDS { set; get; }
	public string? TXTDSC { set; get; }
	public string? PICREP { set; get; }
	public uint?   SCAMAX { set; get; }
	public uint?   SCAMIN { set; get; }

	private static List<PRIM> pRIMs = new() { };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override bool ScaminNotPermitted() => true;
	public C_STAC() { }
}
