/*
 * Error record for check 1008, raised when DSID/AGEN of an update (ER) differs from that of its
 * base (EN) cell. Only XmlMessage varies, built from the two agency codes below; the rest is fixed
 * text and classification.
 */
using S57Lib.Errors;

namespace S57Lib.UpdateErrors;

internal class DsidAgenDoesntMatchBase : Error
{
    public override string No => "1008";
    public override string Descripton => "For each ER (update) file where an AGEN subfield value of the DSID field or FOID field is not identical to the AGEN subfield values in the EN (base) file.";
    public override string Message => "AGEN subfield values do not agree between ER (update) and EN (base) files.";
    public override string XmlMessage => $"The value of DSID/AGEN, {UAGEN}, doesn't match the value of DSID/AGEN of the "
                                       + $"base dataset, {AGEN}.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1008" +
                                           "\nS-57, Ed. 3.1, Part 3 § 7.3.1.1";
    public override string Solution => "Amend AGEN subfield values to agree.";
    public override Cat Cat => Cat.C;
    public override Category Category => Category.DataModel;
    public override Group Group => Group.Dataset_Entries;

    /// <summary>
    /// AGEN is the base value and UAGEN the update's; with 550 and 540 the message reads
    /// "...DSID/AGEN, 540, doesn't match ... base dataset, 550."
    /// </summary>
    public int AGEN { get; set; }
    public int UAGEN { get; set; }
}
