/*
 * Handles the check 27 variant for a DDR format control. The caller supplies the XML text through
 * SpecialXmlMessage, and the Group override repeats the base's Dataset_Entries.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.InvalidFieldFormat
{
   public class InvalidDDRFormatControl : InvalidFieldFormat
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
