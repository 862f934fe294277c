/*
 * Gives the constant texts and classification for the finding on a fixed light that has signal
 * attributes present; it is a stateless subclass of Error.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LIGHTS
{
public class LightsLitchrFixed : Error
{
    public override string No => "1752";
    /// <summary>
    /// Descripton, Message and XmlMessage each name the same three attributes, so a change to the
    /// checked set has to be made in all three texts.
    /// </summary>
    public override string Descripton => "For each LIGHTS feature object where LITCHR is Equal to 1 (fixed) AND SIGGRP, SIGPER or SIGSEQ is Present.";
    public override string Message => "SIGGRP, SIGPER or SIGSEQ populated for LIGHTS object where LITCHR = 1.";
    public override string XmlMessage => "LIGHTS with LITCHR = 1 (fixed) has one of SIGGRP, SIGPER or SIGSEQ.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1752\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.1";
    public override string Solution => "Remove SIGGRP, SIGPER or SEGSEQ, not applicable to fixed lights.";
    public override Cat Cat => Cat.E;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Attribute;
}
}
