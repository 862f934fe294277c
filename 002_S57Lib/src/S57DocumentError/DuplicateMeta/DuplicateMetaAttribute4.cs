/*
 * Handles check 1541, a single sounding whose QUASOU equals that of the M_SREL meta object
 * covering it.
 */
namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public class DuplicateMetaAttribute4 : DuplicateMetaAttribute
   {
      public override string PdfNo
      {
         get { return "1541"; }
      }

      public override string Descripton
      {
         get { return "For each single sounding where the value of QUASOU of the SOUNDG feature object is Equal to the QUASOU value of the M_SREL meta object it is COVERED_BY."; }
      }

      public override string Message
      {
         get { return "QUASOU of a SOUNDG object is equal to the QUASOU value of the underlying M_SREL object."; }
      }

      public override string Solution
      {
         // Unlike the quality checks, the duplicated attribute here comes from M_SREL, not M_QUAL.
         get { return "Remove QUASOU from SOUNDG object."; }
      }
   }
}
