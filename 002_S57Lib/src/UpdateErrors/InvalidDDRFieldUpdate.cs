/*
 * Error record for check 90c, a warning (Cat.W) rather than the Cat.C of the other update checks
 * here: the DDR of an update file describes a field that is not valid for an update dataset.
 */
using S57Lib.Errors;
using S57Lib.Object.Spatial;

namespace S57Lib.UpdateErrors;

internal class InvalidDDRFieldUpdate : Error
{
    /// <summary>
    /// Tag of the offending descriptive field; XmlMessage prints it first, followed by " is not a
    /// valid data descriptive field for an update dataset."
    /// </summary>
    public string Field;
    public override string No => "90c";
    public override string Descripton => "For an ER file where the DDR does not contain only the description of the update cell file structure.";
    public override string Message => "Invalid DDR in ER file.";
    public override string XmlMessage => Field + " is not a valid data descriptive field for an update dataset.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 90c" +
                                  "\nS-57, Ed. 3.1, Part 3 § 7" +
                                  "\nS-57, Ed. 3.1, Part 3 § A.2";
    public override string Solution => "Amend DDR.";
    public override Cat Cat => Cat.W;
    public override Category Category => Category.DataModel;
    public override Group Group => Group.Dataset_Entries;
}
