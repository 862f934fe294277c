using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError;

/// <summary>
/// Error number 540
/// </summary>
public class NullSubfieldValue : MissingSubfield
{
    /// <summary>
    /// S-58, Ed. 6.1.0, check 540a3
    /// </summary>
    public override string XmlMessage => $"RCNM: {(int)RCNM}, RCID: {RCID}. Null value 255 is invalid for subfield " +
                        Field + "/" + Subfield + ". Expected one of 1 or 2.";
}
