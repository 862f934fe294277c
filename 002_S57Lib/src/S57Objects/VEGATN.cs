using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.VEGATN;

namespace S57Lib.S57Objects;

/// <summary>
/// VEGATN - Vegetation (S-57 Appendix A Edition 3.1 May 2000)
/// </summary>
[VegatnQuaposChecked]
public class VEGATN : S57Object, IName, IInfo, IText, IScam
{
    /// <inheritdoc />
    public override string Description => "Vegetation";

    /// <summary>
    /// Vegetation accepts point, line and area geometry. The list is static and shared by every
    /// instance, so it must not be modified.
    /// </summary>
    private static List<PRIM> pRIMs = new List<PRIM>() { PRIM.P, PRIM.L, PRIM.A };

    /// <inheritdoc />
    protected override List<PRIM> ValidPRIMS => pRIMs;

    /// <summary>
    /// Category of vegetation. (S-101 Attribute)
    /// </summary>
    [Required]
    [CATVEGValidation]
    public List<int>? CATVEG { get; set; }

    /// <summary>
    /// Degree of visibility of particular seamark against background. (S-101 Attribute)
    /// </summary>
    [CONVISValidation]
    public int? CONVIS { get; set; }

    /// <summary>
    /// Elevation above the vertical datum. (S-101 Attribute)
    /// </summary>
    public double? ELEVAT { get; set; }

    /// <summary>
    /// Height above surface level. (S-101 Attribute)
    /// </summary>
    public double? HEIGHT { get; set; }

    /// <inheritdoc />
    public string? NOBJNM { get; set; }

    /// <inheritdoc />
    public string? OBJNAM { get; set; }

    /// <summary>
    /// Accuracy of vertical measurement. (S-101 Attribute)
    /// </summary>
    public double? VERACC { get; set; }

    /// <summary>
    /// Vertical datum. (S-101 Attribute)
    /// </summary>
    [VERDATValidation]
    public int? VERDAT { get; set; }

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
