/*
 * Supplies the fixed texts and classification for the finding on coincident LIGHTS objects whose
 * sectors overlap and whose characteristics match. All members are constant overrides of Error,
 * and the class itself does no detection.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LIGHTS
{
public class LightSectorsOverlap : Error
{
    public override string No => "65";
    public override string Descripton => "For each LIGHTS feature object which EQUALS another LIGHTS feature object AND STATUS does Not contain the value 4 (not in use) AND does not contain the value 6 (reserved) AND does not contain the value 11 (extinguished) where sectors overlap AND none of the values of the following attributes are different CATLIT, EXCLIT, LITCHR, SIGPER or SIGGRP.";
    public override string Message => "Coincident lights with overlapping sectors and the same characteristics.";
    public override string XmlMessage => "Light sectors overlap for coincident LIGHTS with the same characteristics";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 65";
    public override string Solution => "Amend light sectors so that they do not overlap, or remove duplicated sectors.";
    /// <summary>
    /// Cat.W here differs from the Cat.E used by most LIGHTS findings in this folder. Category is
    /// AidsToNavigation rather than Attribute.
    /// </summary>
    public override Cat Cat => Cat.W;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.AidsToNavigation;
}
}
