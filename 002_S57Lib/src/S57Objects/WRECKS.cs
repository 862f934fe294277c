using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.WRECKS;

namespace S57Lib.S57Objects;

/// <summary>
/// WRECKS - Wreck (S-57 Appendix A Edition 3.1 May 2000)
/// </summary>
[CATWRKVALSOUValidation]
[WrecksExpsou1DrgareChecked]
[WrecksExpsou1DepareChecked]
[WrecksExpsou3Drgare1Checked]
[WrecksExpsou3Drgare2Checked]
[WrecksExpsou3DepareChecked]
[WrecksExpsou2BathyChecked]
[WrecksAttributeCombinationCheck]
public class WRECKS : S57Object, IName, IInfo, IText, IPicrep, IScam, IWatlev
{
    /// <inheritdoc />
    public override string Description => "Wreck";

    /// <summary>
    /// A wreck may be a point or an area, but never a line. The list is static and shared by every
    /// instance, so it must not be modified.
    /// </summary>
    private static List<PRIM> pRIMs = new List<PRIM>() { PRIM.P, PRIM.A };

    /// <inheritdoc />
    protected override List<PRIM> ValidPRIMS => pRIMs;

    /// <summary>
    /// Category of wreck. (S-101 Attribute)
    /// </summary>
    [CATWRKValidation]
    public int? CATWRK { get; set; }

    /// <summary>
    /// Radar conspicuousness. (S-101 Attribute)
    /// </summary>
    [CONRADValidation]
    public int? CONRAD { get; set; }

    /// <summary>
    /// State of visibility of a particular seamark against a background. (S-101 Attribute)
    /// </summary>
    [CONVISValidation]
    public int? CONVIS { get; set; }

    /// <summary>
    /// Height/depth below chart datum of a potential navigational danger (UNSARE, WRECKS or UWTROC). (S-101 Attribute)
    /// </summary>
    [EXPSOUValidation]
    public int? EXPSOU { get; set; }

    /// <summary>
    /// Height above surface level. (S-101 Attribute)
    /// </summary>
    public double? HEIGHT { get; set; }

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
    public double? VALSOU { get; set; }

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
    public string? PICREP { get; set; }

    /// <inheritdoc />
    public uint? SCAMAX { get; set; }

    /// <inheritdoc />
    public uint? SCAMIN { get; set; }

    /// <inheritdoc />
    public override bool ScaminNotPermitted() => !ScaminScale().HasValue;

    /// <inheritdoc />
    public override int? ScaminScale()
    {
        // The result is null, meaning SCAMIN is not permitted, only when all four conditions hold.
        // Null attributes count as "not 1". Example: CATWRK 2, VALSOU 40 and EXPSOU null give 3.
        // VALSOU 40 with EXPSOU 2 and nothing else set gives null.
        return (CATWRK is not 1 &&
                !(VALSOU is > 30 && EXPSOU is not 2) &&
                CONVIS is not 1 &&
                CONRAD is not 1) ? null : 3;
    }
}
