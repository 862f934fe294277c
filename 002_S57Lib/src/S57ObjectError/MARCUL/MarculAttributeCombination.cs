/*
 * Defines the MARCUL attribute-combination finding as constant Error overrides with no state. Its
 * texts describe the rule but hold none of the allowed values themselves.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.MARCUL
{
public class MarculAttributeCombination : Error
{
    public override string No => "1719";
    /// <summary>
    /// The bracketed sentence is part of the description string, so it appears in any output that
    /// shows Descripton.
    /// </summary>
    public override string Descripton => "For each MARCUL feature object where the attribute values do not correspond to the table below. [For each specific case, when QUASOU is encoded, it should contain one or more values selected from the list of allowed values given in the table.]";
    public override string Message => "Illogical attribute combination for MARCUL.";
    public override string XmlMessage => "MARCUL possibly contains an illegal combination of attribute values.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1719\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 11.9.2";
    public override string Solution => "Amend attributes in accordance with the logical values defined in the table.";
    public override Cat Cat => Cat.W;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Attribute;

    /// <summary>
    /// ObjectsText is overridden with a fixed string, as in LndareNotUnassessed.
    /// </summary>
    public override string ObjectsText => string.Empty;
}
}
