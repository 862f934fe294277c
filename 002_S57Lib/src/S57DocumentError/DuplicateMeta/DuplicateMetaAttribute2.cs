/*
 * Handles check 1529, a known TECSOU on a feature equal to the TECSOU of the M_QUAL covering it.
 */
namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public class DuplicateMetaAttribute2 : DuplicateMetaAttribute
   {
      public override string PdfNo
      {
         get { return "1529"; }
      }

      public override string Descripton
      {
         get { return "For each feature object COVERED_BY a M_QUAL meta object where TECSOU is Known AND the value of TECSOU is Equal to the TECSOU of the M_QUAL meta object."; }
      }

      public override string Message
      {
         // The XML wording still comes from the base class and names the attribute through Attr.
         get { return "TECSOU value of a feature object is equal to value for the M_QUAL object it lies within."; }
      }

      public override string Solution
      {
         get { return "Remove unnecessary value of TECSOU from feature object."; }
      }
   }
}
