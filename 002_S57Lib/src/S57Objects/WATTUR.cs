using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects;

/// <summary>
/// WATTUR - Water turbulence (S-57 Appendix A Edition 3.1 May 2000)
/// </summary>
public class WATTUR : S57Object, IName, IInfo, IText, IScam
{
    /// <inheritdoc />
    public override string Description => "Water turbulence";

    /// <summary>
    /// Water turbulence accepts point, line and area geometry. The list is static and shared by
    /// every instance, so it must not be modified.
    /// </summary>
    private static List<PRIM> pRIMs = new List<PRIM>() { PRIM.P, PRIM.L, PRIM.A };

    /// <inheritdoc />
    protected override List<PRIM> ValidPRIMS => pRIMs;

    /// <summary>
    /// IDENTIFIES WATER TURBULENCE (TIDE RIPS, TIDE OVERFALS) (S-101 Attribute)
    /// </summary>
    [Required]
    [CATWATValidation]
    public int? CATWAT { get; set; }

    /// <inheritdoc />
    public string? NOBJNM { get; set; }

    /// <inheritdoc />
    public string? OBJNAM { get; set; }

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

    /// <inheritdoc />
    public override int? ScaminScale() => 3;
}
