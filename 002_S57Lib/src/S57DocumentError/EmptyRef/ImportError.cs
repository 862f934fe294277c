/*
 * Carries a free-form import problem. The caller sets SpecialXmlMessage, which serves as
 * description, message, XML message and solution alike. The caller may also set SpecialGroup to
 * place the finding in another group.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.EmptyRef
{
   internal class ImportError : EmptyBaseError
   {
      public override string PdfNo
      {
         get { return "ImportError"; }
      }

      /// <summary>
      /// Left unset, all four texts are null.
      /// </summary>
      public string SpecialXmlMessage { get; set; }

      public override string Descripton
      {
         get { return SpecialXmlMessage; }
      }

      public override string XmlMessage
      {
         get { return SpecialXmlMessage; }
      }

      public override string Message
      {
         get { return SpecialXmlMessage; }
      }

      public override string Solution
      {
         get { return SpecialXmlMessage; }
      }

      public override Cat Cat
      {
         get { return Cat.C; }
      }

      public override Category Category
      {
         get { return Category.DataModel; }
      }

      /// <summary>
      /// Initialised so Group has a value even when the caller does not choose one.
      /// </summary>
      public Errors.Group SpecialGroup { get; set; } = Errors.Group.Feature_and_Geometry_Entries;

      public override Group Group
      {
         get { return SpecialGroup; }
      }
   }
}
