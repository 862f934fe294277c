/*
 * Handles a check 27 case for a wrong DDR subfield count, with the XML text supplied by the
 * caller.
 */
namespace S57Lib.S57DocumentError.InvalidFieldFormat
{
   public class WrongNumberOfDDRSubfields : InvalidFieldFormat
   {
      public string SpecialXmlMessage { get; set; }

      public override string XmlMessage
      {
         get { return SpecialXmlMessage; }
      }
   }
}
