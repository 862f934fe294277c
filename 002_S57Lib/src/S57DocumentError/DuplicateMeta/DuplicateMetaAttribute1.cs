/*
 * Handles check 513, the general case of any attribute matching the same attribute on a covering
 * meta object.
 */
namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public class DuplicateMetaAttribute1 : DuplicateMetaAttribute
   {
      public override string PdfNo
      {
         get { return "513"; }
      }

      public override string Descripton
      {
         get { return "For each feature object with an attribute value identical to a corresponding attribute of a meta object it is COVERED_BY."; }
      }

      public override string Message
      {
         get { return "An attribute value of a meta object is duplicated on a geo object."; }
      }

      public override string Solution
      {
         // The fix removes the value from the geo object and leaves the meta object unchanged.
         get { return "Remove duplicate value from geo object."; }
      }
   }
}
