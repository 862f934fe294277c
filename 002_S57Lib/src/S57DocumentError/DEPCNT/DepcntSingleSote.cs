/*
 * Reports the check 43 case of a depth contour edge bounding only one skin-of-earth area. It is
 * filed under Skin, where the 43b variant uses Topology.
 */
namespace S57Lib.S57DocumentError.DEPCNT
{
   public class DepcntSingleSote : DepcntCoincidentOrNot
   {
      public override string PdfNo
      {
         get { return "43"; }
      }

      public override string XmlMessage
      {
         get { return "DEPCNT edge is coincident with the boundary of only one Skin of the Earth feature."; }
      }

      public override Errors.Category Category
      {
         get { return Errors.Category.Skin; }
      }
   }
}
