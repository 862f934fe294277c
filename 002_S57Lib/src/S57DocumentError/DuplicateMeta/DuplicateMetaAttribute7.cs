/*
 * Handles check 1735a, a beacon or buoy whose present MARSYS equals that of the M_NSYS covering
 * it.
 */
namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public class DuplicateMetaAttribute7 : DuplicateMetaAttribute
   {
      public override string PdfNo
      {
         get { return "1735a"; }
      }

      public override string Descripton
      {
         // BCNXXX and BOYXXX cover every beacon and buoy class; lights are handled by the 1735b
         // variant.
         get { return "For each BCNXXX, BOYXXX feature object where MARSYS is Present AND is Equal to the value of MARSYS on the M_NSYS meta object it is COVERED_BY."; }
      }

      public override string Message
      {
         get { return "Value of MARSYS on BCNXXX or BOYXXX object is the same as the value on M_NSYS object."; }
      }

      public override string Solution
      {
         get { return "Remove MARSYS from BCNXXX or BOYXXX object."; }
      }
   }
}
