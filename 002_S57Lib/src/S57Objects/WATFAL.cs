using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects;

/// <summary>
/// WATFAL - Waterfall (S-57 Appendix A Edition 3.1 May 2000)
/// </summary>
public class WATFAL : S57Object, IName, IInfo, IText, IScam
{
    /// <inheritdoc />
    public override string Description => "Waterfall";

    /// <summary>
    /// A waterfall may be a point or a line, but never an area. The list is static and shared by
    /// every instance, so it must not be modified.
    /// </summary>
    private static List<PRIM> pRIMs = new List<PRIM>() { PRIM.P, PRIM.L };

    /// <inheritdoc />
    protected override List<PRIM> ValidPRIMS => pRIMs;

    /// <summary>
    /// Degree of visibility of particular seamark against background. (S-101 Attribute)
    /// </summary>
    [CONVISValidation]
    public int? CONVIS { get; set; }

    /// <inheritdoc />
    public string? NOBJNM { get; set; }

    /// <inheritdoc />
    public string? OBJNAM { get; set; }

    /// <summary>
    /// Accuracy of vertical measurement. (S-101 Attribute)
    /// </summary>
    public double? VERACC { get; set; }

    /// <summary>
    /// The vertical range of an object or feature. (S-101 Attribute)
    /// </summary>
    public double? VERLEN { get; set; }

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
    public override int? ScaminScale() => CONVIS == 1 ? 3 : 1;
}
