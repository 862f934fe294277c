/*
 * Reports dataset parameters whose sounding datum, DSPM/SDAT, is neither low water nor a local
 * datum. All four text properties return the same sentence, and No and XmlReference come from
 * EmptyBaseError.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.EmptyRef
{
   internal class SdatNotLowWater : EmptyBaseError
   {
      public override string PdfNo
      {
         get { return "SdatNotLowWater"; }
      }

      public override string Descripton
      {
         get { return "DSPM/SDAT does not refer to a low water or local datum."; }
      }

      public override string Message
      {
         get { return "DSPM/SDAT does not refer to a low water or local datum."; }
      }

      public override string XmlMessage
      {
         get { return "DSPM/SDAT does not refer to a low water or local datum."; }
      }

      public override string Solution
      {
         get { return "DSPM/SDAT does not refer to a low water or local datum."; }
      }

      public override Cat Cat
      {
         get { return Cat.W; }
      }

      public override Category Category
      {
         // Filed under Bathymetry because SDAT governs depths. Its Dataset_Entries group places it
         // with dataset-level records, not features.
         get { return Category.Bathymetry; }
      }

      public override Group Group
      {
         get { return Group.Dataset_Entries; }
      }
   }
}
