/*
 * Defines a feature type with validated attribute properties and one class-level check, allowing
 * two primitives. Its scale value depends only on CONVIS and CONRAD, not on geometry.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;


[S57CheckedAttribute.BuisglCranesNoSupportChecked]
public class CRANES
	:
	S57Object,
	IName,
	IInfo,
	IText,
	IPicrep,
	IScam
{
	[S57Attribute.CATCRNValidation]
	public int?       CATCRN  { set; get; }
	[S57Attribute.COLOURValidation]
	public List<int>? COLOUR  { set; get; }
	[S57Attribute.COLPATValidation]
	public List<int>? COLPAT  { set; get; }
	[S57Attribute.CONDTNValidation]
	public int?       CONDTN  { set; get; }
	[S57Attribute.CONRADValidation]
	public int?       CONRAD  { set; get; }
	[S57Attribute.CONVISValidation]
	public int?       CONVIS  { set; get; }
	public double?    HEIGHT  { set; get; }
	public double?    LIFCAP  { set; get; }
	public string?    NOBJNM  { set; get; }
	public string?    OBJNAM  { set; get; }
	public double?    ORIENT  { set; get; }
	public double?    RADIUS  { set; get; }
	[S57Attribute.STATUSValidation]
	public List<int>? STATUS  { set; get; }
	public double?    VERACC  { set; get; }
	public double?    VERCLR  { set; get; }
	[S57Attribute.VERDATValidation]
	public int?       VERDAT  { set; get; }
	public double?    VERLEN  { set; get; }
	public string?    INFORM  { set; get; }
	public string?    NINFOM  { set; get; }
	public string?    NTXTDS  { set; get; }
	public string?    TXTDSC  { set; get; }
	public string?    PICREP  { set; get; }
	public uint?      SCAMAX  { set; get; }
	public uint?      SCAMIN  { set; get; }

	/// <summary>
	/// Static, so all instances share this one list.
	/// </summary>
	private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override    string Description    => "Crane";

	public override int? ScaminScale()
	{
		// Either attribute equal to 1 is enough: CONVIS 1 with CONRAD null gives 3, while both
		// null or both 2 give 1.
		if (CONVIS == 1 || CONRAD == 1)
			return 3;
		return 1;
	}
	public CRANES() { }
}
