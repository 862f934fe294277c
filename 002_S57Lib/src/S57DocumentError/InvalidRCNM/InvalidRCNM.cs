/*
 * Provides the base for check 4 findings about a record name value outside the S-57 table.
 * Subclasses supply only XmlMessage, which reads the NAME property, so the caller must set NAME
 * before any text is built.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.InvalidRCNM
{
   public abstract class InvalidRCNM : Error
   {
      public InvalidRCNM()
      {
         // Every subclass gets this shared title through the constructor chain.
         SpecialTitle = "InvalidRCNM";
      }

      public override sealed string No
      {
         get { return "4"; }
      }

      public override string Descripton
      {
         get { return "For each RCNM where the value is not in table 2.2 of S-57 Part 3."; }
      }

      public override string Message
      {
         get { return "Invalid value of RCNM."; }
      }

      public override sealed string XmlReference
      {
         // Cites check 26a alongside No, so the reference reads checks 4 and 26a.
         get { return $"S-58, Ed. 6.1.0, checks {No} and 26a\nS-57, Ed. 3.1, Part 3 § 2.2.1, 7.2.2.1 and 7.3"; }
      }

      public override string Solution
      {
         get { return "Amend RCNM value"; }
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
      /// Holds the offending record's name. The XML messages of the subclasses read its RCNM and
      /// RCID.
      /// </summary>
      public NAME NAME { get; set; }

      public override Group Group
      {
         get { return Group.Dataset_Entries; }
      }
   }
}
