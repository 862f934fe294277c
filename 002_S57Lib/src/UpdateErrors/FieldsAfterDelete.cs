/*
 * Error record for check 36a, a feature or vector update record marked DELETE that still holds
 * further fields. XmlMessage identifies the record through the NAME of the inherited VRID or FRID.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.UpdateErrors;

internal class FieldsAfterDelete : Error
{
    public override string No => "36a";
    public override string Descripton => "For each feature or vector update record which is DELETE AND contains further fields.";
    public override string Message => "DELETE update contains additional fields.";
    public override string XmlMessage => $"RCNM: {(int)NAME.RCNM}, RCID: {NAME.RCID}. Delete update record contains further fields.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 36a" +
                                           "\nS-57, Ed. 3.1, Part 3 § 8.4.2.2 and 8.4.3.2";
    public override string Solution => "Remove additional fields from update record.";
    public override Cat Cat => Cat.C;
    public override Category Category => Category.DataModel;
    public override Group Group => Group.Feature_and_Geometry_Entries;
    /// <summary>
    /// VRID wins when both are set; with neither, NAME is null, so XmlMessage needs one of them set
    /// to read RCNM and RCID.
    /// </summary>
    public NAME NAME => VRID != null ? VRID.NAME : FRID != null ? FRID.NAME : null;
}
