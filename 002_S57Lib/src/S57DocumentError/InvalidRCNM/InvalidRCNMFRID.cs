/*
 * Handles the feature record case. For example, NAME.RCNM 110 with RCID 7 yields Value 110 is
 * invalid for subfield FRID/RCNM. Expected 100.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.InvalidRCNM
{
   public class InvalidRCNMFRID : InvalidRCNM
   {
      public override string XmlMessage
      {
         get { return $"RCNM: {(int)NAME.RCNM}, RCID: {NAME.RCID}. Value {(int)NAME.RCNM} is invalid for subfield FRID/RCNM. Expected 100."; }
      }
   }
}
