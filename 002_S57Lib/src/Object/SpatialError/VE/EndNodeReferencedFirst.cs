/*
 * Error for check 22. VEAnalizer raises it when the end node pointer comes before the beginning
 * one, or when a lone pointer is marked E. XmlMessage reads the edge's RCNM and RCID, so VRID must
 * be set before the message is read.
 */
using S57Lib.Errors;

namespace S57Lib.Object.SpatialError.VE
{
  public class EndNodeReferencedFirst : Error
  {
    public override string No => "22";
    /// <summary>
    /// check VRIDs which its sro sequence not match
    /// </summary>
    public override string Descripton => @"For each edge where the End node is referenced before the beginning node.";
    public override string Message => "Beginning and end nodes are not in the correct sequence.";
    public override string XmlMessage => $"RCNM: {(int)VRID.RCNM}, RCID: {VRID.RCID}. Subfield VRPT/TOPI references End Node before Beginning Node.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 22\nS-57, Ed. 3.1, Part 3 § 5.1.3.2";
    public override string Solution => "Amend edge to reference beginning node before end node.";

    public override Cat Cat => Cat.C;

    public override Category Category => Category.DataModel;
  }
}
