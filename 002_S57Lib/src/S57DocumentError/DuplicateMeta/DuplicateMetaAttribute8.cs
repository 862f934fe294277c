/*
 * Handles check 1735b, a LIGHTS object whose present MARSYS equals the M_NSYS value over it.
 */
namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public class DuplicateMetaAttribute8 : DuplicateMetaAttribute
   {
      public override string PdfNo
      {
         get { return "1735b"; }
      }

      public override string Descripton
      {
         get { return "For each LIGHTS feature object where MARSYS is Present AND is Equal to the MARSYS value of the M_NSYS meta object it is COVERED_BY."; }
      }

      public override string Message
      {
         // The XML text comes from the base class and names the attribute through Attr.
         get { return "Value of MARSYS on LIGHTS object is the same as the value on M_NSYS object."; }
      }

      public override string Solution
      {
         get { return "Remove MARSYS from LIGHTS object. "; }
      }
   }
}
