/*
 * Handles check 1754, a LIGHTS object whose known VERDAT equals the VERDAT of the covering M_VDAT.
 */
namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public class DuplicateMetaAttribute9 : DuplicateMetaAttribute
   {
      public override string PdfNo
      {
         get { return "1754"; }
      }

      public override string Descripton
      {
         // The comparison is made against M_VDAT, not the M_QUAL or M_NSYS meta objects used by
         // the other variants.
         get { return "For each LIGHTS feature object where VERDAT is Known AND is Equal to the value of VERDAT on the M_VDAT meta object it is COVERED_BY."; }
      }

      public override string Message
      {
         get { return "LIGHTS object with VERDAT which is identical to that on the underlying M_VDAT object."; }
      }

      public override string Solution
      {
         get { return "Remove VERDAT from LIGHTS object. "; }
      }
   }
}
