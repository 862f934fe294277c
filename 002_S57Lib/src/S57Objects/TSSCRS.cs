/*
 * Declares the S-57 feature class for a traffic separation scheme crossing, which accepts only
 * PRIM.A. Property attributes check single values, while the class-level attribute attaches a
 * check to the object as a whole. ScaminNotPermitted returns true unconditionally.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.TSSCRS;

namespace S57Lib.S57Objects;

/// <summary>
/// This check is attached to the class, so it works on the whole object rather than on any one
/// property below.
/// </summary>
[TsscrsNotCoincidentTsslptTwrtptChecked]
public class TSSCRS : S57Object, IDate, IBaseDate, IInfo, IText, IScam
{
    [CATTSSValidation]
    public int? CATTSS { get; set; }
    public string DATEND { get; set; }
    public string DATSTA { get; set; }
    /// <summary>
    /// RESTRN and STATUS are lists, so one object can carry several codes, and each list is null
    /// when it is not set.
    /// </summary>
    [RESTRNValidation]
    public List<int> RESTRN { get; set; }
    [STATUSValidation]
    public List<int> STATUS { get; set; }
    public string INFORM { get; set; }
    public string NINFOM { get; set; }
    public string NTXTDS { get; set; }
    public string TXTDSC { get; set; }
    public uint? SCAMAX { get; set; }
    public uint? SCAMIN { get; set; }

    private static List<PRIM> pRIMs = new() { PRIM.A };
    protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

    public override string Description { get => "Traffic Separation Scheme Crossing"; }

    public override bool ScaminNotPermitted() => true;
}
