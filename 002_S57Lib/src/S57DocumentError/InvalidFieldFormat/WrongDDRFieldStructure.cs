/*
 * Handles the check 27 case for a DDR field structure. The XML text comes from SpecialXmlMessage,
 * and the group repeats Dataset_Entries.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.InvalidFieldFormat
{
   public class WrongDDRFieldStructure : InvalidFieldFormat
   {
      public string SpecialXmlMessage { get; set; }

      public override string XmlMessage
      {
         get { return SpecialXmlMessage; }
      }

      public override Group Group
      {
         get { return Group.Dataset_Entries; }
      }
   }
}
