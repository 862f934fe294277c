/*
 * Provides the base for check 27 findings about subfields that do not follow the S-57 format. It
 * fixes the number, text, severity C and the DataModel and Dataset_Entries classification, and
 * each subclass supplies XmlMessage.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.InvalidFieldFormat
{
   public abstract class InvalidFieldFormat : Error
   {
      /// <summary>
      /// Not sealed, unlike the other abstract bases here, so a subclass could report another
      /// number.
      /// </summary>
      public override string No
      {
         get { return "27"; }
      }

      public override string Descripton
      {
         get { return "For each subfield which is not formatted in accordance with S-57."; }
      }

      public override string Message
      {
         get { return "Subfield not formatted in accordance with S- 57."; }
      }

      public override string XmlReference
      {
         get { return $"S-58, Ed. 6.1.0, check {No}\nS-57, Ed. 3.1, Part 3 § 7.2.2.2"; }
      }

      public override string Solution
      {
         get { return "Amend formatting of subfield value."; }
      }

      public override Cat Cat
      {
         get { return Cat.C; }
      }

      public override Category Category
      {
         get { return Category.DataModel; }
      }

      public override Group Group
      {
         get { return Group.Dataset_Entries; }
      }

      /// <summary>
      /// DSID, RCNM, RCID, Format and FormatExpected are plain settable values. None of this
      /// class's text properties read them; they record where the bad format was found and what was
      /// expected.
      /// </summary>
      public DSID DSID { get; set; }
      public uint RCNM { get; set; }
      public uint RCID { get; set; }
      public string Format { get; set; }
      public string FormatExpected { get; set; }
   }
}
