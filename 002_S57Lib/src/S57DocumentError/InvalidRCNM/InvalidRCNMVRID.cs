/*
 * Handles the vector record case. For example, RCNM 100 with RCID 3 yields Value 100 is invalid
 * for subfield VRID/RCNM, expecting 110, 120 or 130.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.InvalidRCNM
{
   public class InvalidRCNMVRID : InvalidRCNM
   {
      public override string XmlMessage
      {
         get { return $"RCNM: {(int)NAME.RCNM}, RCID: {NAME.RCID}. Value {(int)NAME.RCNM} is invalid for subfield VRID/RCNM. Expected one of 110, 120 or 130."; }
      }
   }
}
