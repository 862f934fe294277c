/*
 * Defines a feature type whose attributes are nullable properties, several of them checked by
 * validation attributes, and whose class-level attributes attach four further checks to the type.
 * It allows only one primitive and, where other types return a scale value, it reports scale
 * minimum as not permitted.
 */
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects;

[S57CheckedAttribute.COALNE.CoalneCoincidentLndrgnChecked]
[S57CheckedAttribute.COALNE.CoalneCoincidentIceareChecked]
[S57CheckedAttribute.COALNE.CoalneCoincidentVegatnChecked]
[S57CheckedAttribute.COALNE.CoalneLndrgnChecked]
public class COALNE
	:
	S57Object,
	IName,
	IInfo,
	IText,
	IPicrep,
	IScam
{
	[S57Attribute.CATCOAValidation]
	public int?        CATCOA { set; get; }
	[S57Attribute.COLOURValidation]
	public List<int>?  COLOUR { set; get; }
	[S57Attribute.CONRADValidation]
	public int?        CONRAD { set; get; }
	[S57Attribute.CONVISValidation]
	public int?        CONVIS { set; get; }
	public double?     ELEVAT { set; get; }
	public string?     NOBJNM { set; get; }
	public string?     OBJNAM { set; get; }
	public double?     VERACC { set; get; }
	[S57Attribute.VERDATValidation]
	public int?        VERDAT { set; get; }
	public string?     INFORM { set; get; }
	public string?     NINFOM { set; get; }
	public string?     NTXTDS { set; get; }
	public string?     TXTDSC { set; get; }
	public string?     PICREP { set; get; }
	public uint?       SCAMAX { set; get; }
	public uint?       SCAMIN { set; get; }

	private static List<PRIM> pRIMs = new() { PRIM.L };
	protected override List<PRIM> ValidPRIMS => pRIMs;
	public override string Description => "Coastline";

	/// <summary>
	/// Returns true for every instance, whatever its attributes or geometry.
	/// </summary>
	public override bool ScaminNotPermitted() => true;

	public COALNE() { }
}
