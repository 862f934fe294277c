/*
 * Reports an edge whose coordinates all reference one point. Description, message, XML message and
 * solution all return the same sentence, while No and XmlReference are fixed by EmptyBaseError.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.EmptyRef
{
   internal class DegenerateCurve : EmptyBaseError
   {
      /// <summary>
      /// Holds a name instead of a check number, in line with the EmptyRef label and the empty
      /// reference.
      /// </summary>
      public override string PdfNo
      {
         get { return "DegenerateCurve"; }
      }

      public override string Descripton
      {
         get { return "Edge is degenerate. All of its coordinates reference a single point."; }
      }

      public override string Message
      {
         get { return "Edge is degenerate. All of its coordinates reference a single point."; }
      }

      public override string XmlMessage
      {
         get { return "Edge is degenerate. All of its coordinates reference a single point."; }
      }

      public override string Solution
      {
         get { return "Edge is degenerate. All of its coordinates reference a single point."; }
      }

      public override Cat Cat
      {
         get { return Cat.E; }
      }

      /// <summary>
      /// Filed under DataModel because the fault lies in the geometry record itself, not in
      /// topology between features.
      /// </summary>
      public override Category Category
      {
         get { return Category.DataModel; }
      }
   }
}
