using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.UWTROC;
using S57Lib.S57ObjectError;

namespace S57Lib.S57Objects;

/// <summary>
/// UWTROC - Underwater rock / awash rock (S-57 Appendix A Edition 3.1 May 2000)
/// </summary>
[UwtrocExpsou1Depare]
[UwtrocAttributeCombination]
[UwtrocExpsou3DepareChecked]
[UwtrocExpsou2BathyChecked]
[UwtrocExpsou3Drgare1Checked]
[UwtrocExpsou3Drgare2Checked]
[UwtrocExpsou1DrgareChecked]
[UwtrocSouaccDegradesCatzocChecked]
[UwtrocSouaccDegradesMqualSouaccChecked]
[UwtrocScaminNotDefinedChecked]
public class UWTROC : S57Object, IName, IInfo, IText, IScam, IWatlev
{
    /// <inheritdoc />
    public override string Description => "Underwater rock / awash rock";

    /// <summary>
    /// Once true, Obstrns() keeps returning the cached list without recomputing it. This class
    /// never sets the flag back to false.
    /// </summary>
    private bool Calculated;
    /// <summary>
    /// This holds null until the first Obstrns() call. Read it only through Obstrns(), never
    /// directly.
    /// </summary>
    private List<S57Object> obstrns = null!;

    /// <summary>
    /// An underwater rock may only be encoded as a point. The list is static and shared by every
    /// instance, so it must not be modified.
    /// </summary>
    private static List<PRIM> pRIMs = new List<PRIM>() { PRIM.P };

    /// <inheritdoc />
    protected override List<PRIM> ValidPRIMS => pRIMs;

    /// <summary>
    /// Height/depth below chart datum of a potential navigational danger (UNSARE, WRECKS or UWTROC) for a range of scales. (S-101 Attribute)
    /// </summary>
    [EXPSOUValidation]
    public int? EXPSOU { get; set; }

    /// <summary>
    /// Nature of the seabed. (S-101 Attribute)
    /// </summary>
    [NATSURValidation]
    public List<int>? NATSUR { get; set; }

    /// <summary>
    /// Description of the nature of the surface and/or subsurface qualifying terms. (S-101 Attribute)
    /// </summary>
    [NATQUAValidation]
    public List<int>? NATQUA { get; set; }

    /// <inheritdoc />
    public string? NOBJNM { get; set; }

    /// <inheritdoc />
    public string? OBJNAM { get; set; }

    /// <summary>
    /// The quality of the survey upon which sounding data are based. (S-101 Attribute)
    /// </summary>
    [QUASOUValidation]
    public List<int>? QUASOU { get; set; }

    /// <summary>
    /// Sounding accuracy. (S-101 Attribute)
    /// </summary>
    public double? SOUACC { get; set; }

    /// <summary>
    /// Feature status. (S-101 Attribute)
    /// </summary>
    [STATUSValidation]
    public List<int>? STATUS { get; set; }

    /// <summary>
    /// The technique used to determine depth. (S-101 Attribute)
    /// </summary>
    [TECSOUValidation]
    public List<int>? TECSOU { get; set; }

    /// <summary>
    /// Value of sounding. (S-101 Attribute)
    /// </summary>
    [Required]
    public double? VALSOU { get; set; }

    /// <summary>
    /// Vertical datum. (S-101 Attribute)
    /// </summary>
    [VERDATValidation]
    public int? VERDAT { get; set; }

    /// <summary>
    /// Water level effect. (S-101 Attribute)
    /// </summary>
    [Required]
    [WATLEVValidation]
    public int? WATLEV { get; set; }

    /// <inheritdoc />
    public string? INFORM { get; set; }

    /// <inheritdoc />
    public string? NINFOM { get; set; }

    /// <inheritdoc />
    public string? NTXTDS { get; set; }

    /// <inheritdoc />
    public string? TXTDSC { get; set; }

    /// <inheritdoc />
    public uint? SCAMAX { get; set; }

    /// <inheritdoc />
    public uint? SCAMIN { get; set; }

    /// <summary>
    /// Value of sounding is marked as unknown.
    /// </summary>
    public bool ValsouUnknown() => unknownProps.Contains(nameof(VALSOU));

    /// <summary>
    /// Water level effect is marked as unknown.
    /// </summary>
    public bool WatlewUnknown() => unknownProps.Contains(nameof(WATLEV));

    /// <inheritdoc />
    public override bool ScaminNotPermitted() => !ScaminScale().HasValue;

    /// <inheritdoc />
    public override int? ScaminScale()
    {
        // If any area OBSTRN covers the rock, scale class 2 applies regardless of VALSOU or
        // EXPSOU. Because this runs first, the first call also triggers the geometry scan.
        if (Obstrns().Count > 0)
        {
            return 2;
        }

        // VALSOU 35 with EXPSOU null gives 4, and VALSOU 35 with EXPSOU 2 gives null. A null
        // VALSOU fails the "> 30" pattern and also gives null. A null result makes
        // ScaminNotPermitted() return true.
        return VALSOU is > 30 && EXPSOU is not 2 ? 4 : null;
    }

    /// <summary>
    /// The OBSTRNs this object is COVERED_BY
    /// </summary>
    public List<S57Object> Obstrns()
    {
        // This is computed lazily because it scans every object in the tree. Later calls reuse the
        // result.
        if (!Calculated)
        {
            obstrns = CalculateObstrns();
            Calculated = true;
        }

        return obstrns;
    }

    private List<S57Object> CalculateObstrns()
    {
        List<S57Object> obstrns = new();

        // A missing or invalid rock geometry yields an empty list. ScaminScale then falls through
        // to the VALSOU rule.
        if (FRID.Geometry?.IsValid is not true)
        {
            return obstrns;
        }

        // Only area OBSTRNs with valid geometry are tested. Skipping invalid ones keeps the
        // CoveredBy call away from them.
        foreach (OBSTRN ob in FRID.S57Tree.S57Objects.OfType<OBSTRN>().Where(ob =>
                     ob.FRID.Geometry?.IsValid is true && ob.FRID.PRIM == PRIM.A))
        {
            // CoveredBy also counts a point lying exactly on the obstruction boundary as covered.
            if (FRID.Geometry.CoveredBy(ob.FRID.Geometry))
            {
                obstrns.Add(ob);
            }
        }

        return obstrns;
    }
}
