/*
 * Error record for checks 7 and 1010, a modified feature (RUIN 3) whose FOID in the update differs
 * from the base feature's. XmlMessage reads RCNM and RCID from the inherited FRID, so FRID must be
 * set.
 */
using S57Lib.Errors;

namespace S57Lib.UpdateErrors;

internal class FoidDoesntMatchBaseFeature : Error
{
    public override string No => "1010";
    public override string Descripton => "For each FRID field in an ER (update) file where RUIN is Equal to 3 (modify) AND the FOID for the modified object is not identical in the EN (base) and ER (update) files.";
    public override string Message => "FOID for the modified object is not identical in the EN (base) and ER (update) files.";
    public override string XmlMessage => $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. Value {UValue} is invalid for " +
                                      $"subfield FOID/{SubField}. Expected {Value}."; 
    public override string XmlReference => "S-58, Ed. 6.1.0, checks 7 and 1010" +
                                           "\nS-57, Ed. 3.1, Part 3 § 4.3.1, 4.3.2 and 8.4.2";
    public override string Solution => "Amend FOIDs to be identical or make separate insert and delete updates.";
    public override Cat Cat => Cat.C;
    public override Category Category => Category.DataModel;
    /// <summary>
    /// Names the one differing subfield; with "FIDN", Value 12 and UValue 15 the message ends
    /// "Value 15 is invalid for subfield FOID/FIDN. Expected 12."
    /// </summary>
    public string SubField { get; set; }
    public uint Value { get; set; }
    public uint UValue { get; set; }
}
