/*
 * Error record for check 1006, an update whose DSSI/AALL lexical level differs from its base
 * cell's. All texts are fixed except XmlMessage, which puts in the two numbers the caller sets.
 */
using S57Lib.Errors;

namespace S57Lib.UpdateErrors;

internal class AallDoesntMatchBase : Error
{
    public override string No => "1006";
    public override string Descripton => "If an update and its base cell do not have the same lexical level.";
    public override string Message => "Update and base cell do not have the same lexical level.";
    public override string XmlMessage => $"The value of DSSI/AALL, {UValue}, doesn't match the value of AALL of the base dataset, {Value}.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1006" +
                                  "\nS-57, Ed. 3.1, Part 3 § 8.4.2.2a" ;
    public override string Solution => "Amend the lexical level of the update.";
    public override Cat Cat => Cat.C;
    public override Category Category => Category.DataModel;
    public override Group Group => Group.Dataset_Entries;

    /// <summary>
    /// Value is the base cell's AALL and UValue the update's; either one left unset prints as 0.
    /// </summary>
    public int Value { get; set; }
    public int UValue { get; set; }
}
