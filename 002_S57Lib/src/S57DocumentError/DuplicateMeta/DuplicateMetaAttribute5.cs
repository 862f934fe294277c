/*
 * Handles check 1653, a known SWPARE SOUACC equal to the SOUACC of the M_QUAL it lies within.
 */
namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public class DuplicateMetaAttribute5 : DuplicateMetaAttribute
   {
      public override string PdfNo
      {
         get { return "1653"; }
      }

      public override string Descripton
      {
         get { return "For each SWPARE feature object where SOUACC is Known AND is equal to the SOUACC value of the M_QUAL meta object it is WITHIN."; }
      }

      public override string Message
      {
         get { return "SOUACC of a SWPARE object is equal to the SOUACC of the M_QUAL object it is within."; }
      }

      public override string Solution
      {
         // The remedy acts on the meta object's SOUACC, not on the swept area.
         get { return "Remove or amend or the SOUACC value of the M_QUAL object."; }
      }
   }
}
