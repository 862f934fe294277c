/*
 * Reports the check 43b case: a depth contour edge that borders no bathymetric skin-of-earth area
 * and lies outside any UNSARE or DRGARE. All other text and the W severity come from
 * DepcntCoincidentOrNot.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.DEPCNT
{
   public class DepcntNotCoincidentBathy : DepcntCoincidentOrNot
   {
      public override string PdfNo
      {
         get { return "43b"; }
      }

      public override string XmlMessage
      {
         get { return "DEPCNT edge is not coincident with the boundary of a bathymetric Skin of the Earth feature and is not within an UNSARE or DRGARE."; }
      }

      public override Category Category
      {
         get { return Category.Topology; }
      }
   }
}
