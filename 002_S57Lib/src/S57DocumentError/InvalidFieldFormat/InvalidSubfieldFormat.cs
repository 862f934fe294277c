/*
 * Handles a check 27 case whose XML text the caller supplies through SpecialXmlMessage.
 */
namespace S57Lib.S57DocumentError.InvalidFieldFormat
{
   public class InvalidSubfieldFormat : InvalidFieldFormat
   {
      public string SpecialXmlMessage { get; set; }

      public override string XmlMessage
      {
         get { return SpecialXmlMessage; }
      }
   }
}
