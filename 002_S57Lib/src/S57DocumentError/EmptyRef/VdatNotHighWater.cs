/*
 * Reports dataset parameters whose vertical datum, DSPM/VDAT, is neither high water nor a local
 * datum. All four text properties return the same sentence, and No and XmlReference come from
 * EmptyBaseError.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.EmptyRef
{
   internal class VdatNotHighWater : EmptyBaseError
   {
      public override string PdfNo
      {
         get { return "VdatNotHighWater"; }
      }

      public override string Descripton
      {
         get { return "DSPM/VDAT does not refer to a high water or local datum."; }
      }

      public override string Message
      {
         get { return "DSPM/VDAT does not refer to a high water or local datum."; }
      }

      public override string XmlMessage
      {
         get { return "DSPM/VDAT does not refer to a high water or local datum."; }
      }

      public override string Solution
      {
         get { return "DSPM/VDAT does not refer to a high water or local datum."; }
      }

      public override Cat Cat
      {
         get { return Cat.W; }
      }

      public override Category Category
      {
         // Bathymetry category and Dataset_Entries group match SdatNotLowWater, because both
         // findings concern a DSPM datum.
         get { return Category.Bathymetry; }
      }

      public override Group Group
      {
         get { return Group.Dataset_Entries; }
      }
   }
}
