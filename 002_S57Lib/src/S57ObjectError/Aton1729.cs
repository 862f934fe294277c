/*
 * Describes check 1729, where a buoy or beacon component does not conform to the IALA buoyage
 * system of its MARSYS. The inherited SpecialTitle selects the sub-check, and that choice decides
 * the XML message, the reference text and the category. The internal properties mark, region and
 * must fill the message placeholders and can only be set by code in the same assembly.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError;

/// <summary>
/// The IALA system conformity error with XML message containing mark, required value and IALA region.
/// </summary>
public class Aton1729 : Error
{
    /// <summary>
    /// mark, region and must are inserted into XmlMessage unchanged; string interpolation renders
    /// an unset (null) one as empty text.
    /// </summary>
    internal string mark { get; set; }

    internal string region { get; set; }

    internal string must { get; set; }

    public override string No => "1729";

    public override string Descripton => "For each feature object forming part of a BCNXXX or BOYXXX feature object AND MARSYS is Not equal to 9 (no system) OR 10 (other system) where the attributes for structure, top mark and lights do not conform to the value of MARSYS of the feature object or the M_NSYS meta object it is COVERED_BY.";

    public override string Message => "Component of a navigational aid does not conform to the IALA system defined by the MARSYS attribute of the underlying M_NSYS object.";

    /// <summary>
    /// Each known SpecialTitle maps to one sentence. AtonMarkNoColourPattern writes region B
    /// literally, and AtonMarkHasColourPattern and MissingTopmark leave out must. Any unknown or
    /// unset title yields "?".
    /// </summary>
    public override string XmlMessage => $"{(SpecialTitle switch
    {
        "AtonLightCharacteristics" => $"LITCHR and SIGGRP of LIGHTS must correspond to {must} for {mark} mark within IALA region {region}.",
        "AtonLightColour" => $"COLOUR of LIGHTS must equal {must} for {mark} mark within IALA region {region}.",
        "AtonLightSigper" => $"SIGPER of LIGHTS must equal {must} for {mark} mark within IALA region {region}.",
        "AtonLightSigseq" => $"SIGSEQ of LIGHTS must equal {must} for {mark} mark within IALA region {region}.",
        "AtonMarkColour" => $"COLOUR must equal {must} for {mark} mark within IALA region {region}.",
        "AtonMarkColourPattern" => $"COLPAT must equal {must} for {mark} mark within IALA region {region}.",
        "AtonMarkHasColourPattern" => $"COLPAT must not be present for {mark} mark within IALA region {region}.",
        "AtonMarkNoColourPattern" => $"COLPAT is not encoded for {mark} mark within IALA region B.",
        "AtonMarkShape" => $"BOYSHP must equal {must} for {mark} mark within IALA region {region}.",
        "TopmarkColour" => $"COLOUR must equal {must} for the TOPMAR of {mark} mark within IALA region {region}.",
        "TopmarkShape" => $"TOPSHP must equal {must} for the TOPMAR of {mark} mark within IALA region {region}.",
        "MissingTopmark" => $"TOPMAR is missing from, or is not a slave of, {mark} mark within IALA region {region}.",
        _ => "?"
    })}";

    /// <summary>
    /// The S-58 check line is dropped only for MissingTopmark. For example, MissingTopmark gives
    /// two reference lines, while AtonMarkShape gives three.
    /// </summary>
    public override string XmlReference =>
        (SpecialTitle == "MissingTopmark" ? "" : "S-58, Ed. 6.1.0, check 1729\n") +
        "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.2 and 12.4.1.1\nIALA Maritime Buoyage System and Other Aids to Navigation, 2010";

    public override string Solution => "Ensure navigational aid attributes conform to the IALA system encoded in MARSYS.";

    /// <summary>
    /// MissingTopmark is reported as a warning; every other title, including unknown ones, is
    /// reported as an error.
    /// </summary>
    public override Cat Cat => SpecialTitle == "MissingTopmark" ? Cat.W : Cat.E;

    public override Category Category => Category.AidsToNavigation;
}
