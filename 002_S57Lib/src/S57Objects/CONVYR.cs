/*
 * Defines a feature type with validated attribute properties and two class-level checks, whose
 * scale value comes from its geometry and attributes. ScaminScale needs a valid FRID.Geometry,
 * tests it against the water geometry on FRID.S57Tree, and only then falls back to CONVIS and
 * CONRAD.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;


[S57CheckedAttribute.CONVYR.VERCLRRequired]
[S57CheckedAttribute.CONVYR.ConvyrScaminNotDefinedChecked]
public class CONVYR
	:
	S57Object,
	IDate,
	IBaseDate,
	IName,
	IInfo,
	IText,
	IPicrep,
	IScam
{
	[S57Attribute.CATCONValidation]
	public int?        CATCON  { set; get; }
	[S57Attribute.COLOURValidation]
	public List<int>?  COLOUR  { set; get; }
	[S57Attribute.COLPATValidation]
	public List<int>?  COLPAT  { set; get; }
	[S57Attribute.CONDTNValidation]
	public int?        CONDTN  { set; get; }
	[S57Attribute.CONRADValidation]
	public int?        CONRAD  { set; get; }
	[S57Attribute.CONVISValidation]
	public int?        CONVIS  { set; get; }
	public string?     DATEND  { set; get; }
	public string?     DATSTA  { set; get; }
	public double?     HEIGHT  { set; get; }
	public double?     LIFCAP  { set; get; }
	public string?     NOBJNM  { set; get; }
	public string?     OBJNAM  { set; get; }
	[S57Attribute.PRODCTValidation]
	public List<int>? PRODCT  { set; get; }
	[S57Attribute.STATUSValidation]
	public List<int>?  STATUS  { set; get; }
	public double?     VERACC  { set; get; }
	public double?     VERCLR  { set; get; }
	[S57Attribute.VERDATValidation]
	public int?        VERDAT  { set; get; }
	public double?     VERLEN  { set; get; }
	public string?     INFORM  { set; get; }
	public string?     NINFOM  { set; get; }
	public string?     NTXTDS  { set; get; }
	public string?     TXTDSC  { set; get; }
	public string?     PICREP  { set; get; }
	public uint?       SCAMAX  { set; get; }
	public uint?       SCAMIN  { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.L, PRIM.A };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override string Description => "Conveyor";

	public override int? ScaminScale()
	{
		// Missing or invalid geometry yields null rather than a scale, so the spatial tests below
		// never run on an absent shape.
		if (!(FRID.Geometry?.IsValid ?? false))
			return null;
		// The nested if has no else: a valid water geometry that the feature is neither covered
		// by, overlapping nor crossing falls through to the attribute test.
		if (FRID.S57Tree.WaterGeometry?.IsValid ?? false)
			if (FRID.Geometry.CoveredBy(FRID.S57Tree.WaterGeometry)
			    ||
			    FRID.Geometry.Overlaps(FRID.S57Tree.WaterGeometry)
			    ||
			    FRID.Geometry.Crosses(FRID.S57Tree.WaterGeometry))
				return 4;
		// Example: valid geometry, no water contact, CONVIS 2 and CONRAD 1 gives 3. Because the
		// water test runs first, a feature over water with CONVIS 1 still gets 4.
		if (CONVIS == 1 || CONRAD == 1)
			return 3;

		return 1;
	}
	public CONVYR() { }
}
