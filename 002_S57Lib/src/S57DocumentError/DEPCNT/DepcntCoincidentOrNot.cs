/*
 * Gathers the check 43 number, description, reference and solution, plus a default message and
 * severity, for depth contour findings. Subclasses such as DepcntSingleSote and
 * DepcntNotCoincidentBathy supply only PdfNo, XmlMessage and Category.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.DEPCNT
{
   public abstract class DepcntCoincidentOrNot : Error
   {
      /// <summary>
      /// Sealed, so every subclass reports 43 here even when its PdfNo is lettered, as with 43b.
      /// </summary>
      public override sealed string No
      {
         get { return "43"; }
      }

      public override sealed string Descripton
      {
         get { return "For each DEPCNT feature object which is not COINCIDENT with two Group 1 feature objects AND is not WITHIN an UNSARE or DRGARE."; }
      }

      /// <summary>
      /// Not sealed, unlike No, Descripton, XmlReference and Solution, so a subclass may reword the
      /// message or change the severity.
      /// </summary>
      public override string Message
      {
         get { return "DEPCNT does not coincide with two Group 1 objects."; }
      }

      public override sealed string XmlReference
      {
         get { return $"S-58, Ed. 6.1.0, check {No}\nS-57 ENC Product Specification, Ed. 2.0, § 3.10.1"; }
      }

      public override sealed string Solution
      {
         get { return "Amend DEPCNT or Group 1 objects as required."; }
      }

      public override Cat Cat
      {
         get { return Cat.W; }
      }
   }
}
