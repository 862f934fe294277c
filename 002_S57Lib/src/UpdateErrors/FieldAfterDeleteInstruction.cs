/*
 * Error record for check 534, a dataset delete message (DSID/EDTN 0) that carries fields beyond
 * DSID. The caller fills in the offending field tag and the edition text used in XmlMessage.
 */
using S57Lib.Errors;
using S57Lib.Object.Spatial;

namespace S57Lib.UpdateErrors;

internal class FieldAfterDeleteInstruction : Error
{
    public override string No => "534";
    public override string Descripton => "If a delete cell message contains anything other than the DSID field AND EDTN is Equal to 0.";
    public override string Message => "Incorrect delete cell message.";
    /// <summary>
    /// With Field "FRID" and Edition "0" this yields: FRID field encountered after dataset delete
    /// message (DSID/EDTN = "0"). A null Field or Edition is joined in as empty text.
    /// </summary>
    public override string XmlMessage => Field + " field encountered after dataset delete message (DSID/EDTN = \"" + Edition + "\").";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 534" +
                                           "\nS-57 ENC Product Specification, Ed. 2.0, § 5.7";
    public override string Solution => "Remove additional information from delete cell message.";
    public override Cat Cat => Cat.C;
    public override Category Category => Category.DataModel;
    public override Group Group => Group.Dataset_Entries;
    public string Field { get; set; }
    public string Edition { get; set; }
}
