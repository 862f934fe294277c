/*
 * Provides the base for findings with no S-58 check. No is sealed to the label EmptyRef and
 * XmlReference to an empty string, so subclasses supply only the remaining text and
 * classification.
 */
using S57Lib.Errors;
namespace S57Lib.S57DocumentError.EmptyRef
{
   internal abstract class EmptyBaseError : Error
   {
      public override sealed string No
      {
         get { return "EmptyRef"; }
      }

      public override sealed string XmlReference
      {
         get { return string.Empty; }
      }
   }
}
