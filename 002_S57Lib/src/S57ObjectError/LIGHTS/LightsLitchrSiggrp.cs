/*
 * Builds the finding on an inconsistent LITCHR and SIGGRP pair. Unlike the constant-only findings,
 * it has two settable properties that the caller fills in so that XmlMessage can state the
 * expected SIGGRP for the light's character.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LIGHTS
{
public class LightsLitchrSiggrp : Error
{
    public override string No => "1776";
    public override string Descripton => "For each LIGHTS feature object where the value of LITCHR and SIGGRP are Known AND the combination of values is not as listed in the table below.";
    public override string Message => "Values of LITCHR and SIGGRP are not consistent.";
    /// <summary>
    /// Reads SIGGRP, LITCHR and the map on each access. For example, LITCHR = 28 ends the text with
    /// "when LITCHR = 28 (alternating).", while a LITCHR outside the map's six keys makes the
    /// indexer throw KeyNotFoundException.
    /// </summary>
    public override string XmlMessage => $"SIGGRP should equal \"{SIGGRP}\" when LITCHR = {LITCHR} ({LITCHRMap[LITCHR]}).";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1776\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.3";
    public override string Solution => "Amend attributes in accordance with the logical values defined in the table.";
    public override Cat Cat => Cat.W;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Attribute;

    public string SIGGRP { get; set; }
    public int LITCHR { get; set; }
    /// <summary>
    /// This property is private, and because it is expression-bodied a new dictionary is built on
    /// every access.
    /// </summary>
    Dictionary<int, string> LITCHRMap => new Dictionary<int, string> {
                                                { 6,  "ultra quick-flashing"},
                                                { 7,  "isophased"},
                                                { 9,  "interrupted quick-flashing"},
                                                { 10, "interrupted very quick-flashing"},
                                                { 11, "interrupted ultra quick-flashing"},
                                                { 28, "alternating"},
                                                        };

}
}
