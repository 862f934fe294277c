using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 1684:
/// </summary>
public class MeasuredDistMarkNoTransitLine : Error
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 1684
    /// For each group of feature objects forming a measured distance where the beacons
    /// and transit lines are not aggregated into a C_AGGR collection object AND the C_AGGR
    /// collection objects are not aggregated into another C_AGGR collection object including
    /// the track to be followed.
    /// </summary>
    public override string No => "1684";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1684
    /// For each group of feature objects forming a measured distance where the beacons
    /// and transit lines are not aggregated into a C_AGGR collection object AND the C_AGGR
    /// collection objects are not aggregated into another C_AGGR collection object including
    /// the track to be followed.
    /// </summary>
    public override string Descripton => "For each group of feature objects forming a measured distance where the beacons and transit lines are not aggregated into a C_AGGR collection object AND the C_AGGR collection objects are not aggregated into another C_AGGR collection object including the track to be followed.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1684
    /// </summary>
    public override string Message => "Measured distance not grouped using C_AGGR collection objects.";

    /// <summary>
    /// Fallback report text, used by XmlMessage only while SpecialXmlMessage is null. An empty
    /// SpecialXmlMessage is not null, so it replaces this text with an empty message. It is public
    /// but not an override, so code holding only an Error reference cannot reach it.
    /// </summary>
    public string DefaultXmlMessage => "BCNSPP with CATSPM = 17 (measured distance mark) is not associated with a NAVLNE with CATNAV = 2 (transit line) via a C_AGGR.";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1684
    /// </summary>
    public override string XmlMessage => SpecialXmlMessage ?? DefaultXmlMessage;

    /// <summary>
    /// Gen_2.1/Gen_8.5.xml
    /// </summary>
    public string SpecialXmlMessage { get; set; }

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1684
    /// </summary>
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1684\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.1.3";

    /// <summary>
    /// S-58, Ed. 6.1.0, check 1684
    /// </summary>
    public override string Solution => "Encode C_AGGR objects and relate as appropriate.";

    /// <summary>
    /// Check 1684 Cat E
    /// </summary>
    public override Cat Cat => Cat.E;

    /// <summary>
    /// Check 1684 belong Relationship Category
    /// </summary>
    public override Category Category => Category.Relationship;
}
