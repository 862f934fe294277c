/*
 * Describes one validation finding for depth contour features that cross one another. Every
 * property returns a fixed string or enum value, so each instance reports the same text and
 * classification.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.DEPCNT
{
   public class DepcntCoincidentCurve : Error
   {
      public override string No
      {
         get { return "77b"; }
      }

      public override string PdfNo
      {
         get { return "77"; }
      }

      public override string Descripton
      {
         get { return "For each DEPCNT feature object which CROSSES another DEPCNT feature object."; }
      }

      public override string Message
      {
         get { return "DEPCNT objects cross."; }
      }

      public override string XmlMessage
      {
         get { return "Component edges of the DEPCNT features are coincident."; }
      }

      public override string XmlReference
      {
         // Interpolates PdfNo rather than No. The reference therefore cites check 77, while the
         // finding's own number is 77b.
         get { return $"S-58, Ed. 6.1.0, check {PdfNo}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.2"; }
      }

      public override string Solution
      {
         get { return "Amend DEPCNT objects so they do not cross."; }
      }

      /// <summary>
      /// Severity C, where the other DEPCNT findings here use W.
      /// </summary>
      public override Cat Cat
      {
         get { return Cat.C; }
      }

      public override Category Category
      {
         get { return Category.Topology; }
      }

      public override Group Group
      {
         get { return Group.Feature_and_Geometry_Entries; }
      }
   }
}
