/*
 * Holds ORIENT, SCALE, SCODE and text attributes of a feature type, gives the base class an empty
 * list of valid primitives and reports scale minimum as not permitted for every instance.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

public class CSYMB :
	S57Object,
	IInfo,
	IText,
	IPicrep,
	IScam
{
	public double? ORIENT { set; get; }
	public double? SCALE  { set; get; }
	public string? SCODE  { set; get; }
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

	public CSYMB() { }
}
