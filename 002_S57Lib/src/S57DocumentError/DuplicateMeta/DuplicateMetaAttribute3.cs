/*
 * Handles check 1530, a known feature SOUACC that equals the M_QUAL SOUACC or is equivalent to its
 * CATZOC.
 */
namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public class DuplicateMetaAttribute3 : DuplicateMetaAttribute
   {
      public override string PdfNo
      {
         get { return "1530"; }
      }

      public override string Descripton
      {
         // Either comparison is enough to raise this finding, matching SOUACC or matching CATZOC.
         get { return "For each feature object COVERED_BY a M_QUAL meta object where SOUACC is Known AND the value of SOUACC is Equal to the SOUACC OR is equivalent to the CATZOC values of the M_QUAL meta object."; }
      }

      public override string Message
      {
         get { return "SOUACC value of a feature object is equal to the SOUACC value or equivalent to the value of CATZOC of the M_QUAL object it lies within."; }
      }

      public override string Solution
      {
         get { return "Remove unnecessary value of SOUACC from feature object."; }
      }
   }
}
