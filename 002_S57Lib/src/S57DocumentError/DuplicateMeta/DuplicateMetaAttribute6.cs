/*
 * Handles check 1655, an M_QUAL carrying a known POSACC whose extent equals a swept area.
 */
namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public class DuplicateMetaAttribute6 : DuplicateMetaAttribute
   {
      public override string PdfNo
      {
         get { return "1655"; }
      }

      public override string Descripton
      {
         get { return "For each M_QUAL meta object where POSACC is Known which EQUALS a SWPARE feature object."; }
      }

      public override string Message
      {
         get { return "POSACC encoded on M_QUAL object which covers a SWPARE object."; }
      }

      public override string Solution
      {
         // The duplicate is removed from the meta object, not from the feature.
         get { return "Remove POSACC from M_QUAL object."; }
      }
   }
}
