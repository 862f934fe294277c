/*
 * Provides the common base for findings where a feature repeats an attribute value already held by
 * the meta object covering it. Subclasses add PdfNo, description, message and solution, and the
 * caller sets Attr to name the duplicated attribute in the XML message.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.DuplicateMeta
{
   public abstract class DuplicateMetaAttribute : Error
   {
      public DuplicateMetaAttribute()
      {
         // Runs for every subclass through the constructor chain, so all variants share this
         // title.
         SpecialTitle = "DuplicateMetaAttribute";
      }

      public override sealed string No
      {
         // Sealed to the full list of covered checks, so the variants are told apart only by
         // PdfNo.
         get { return "513, 1529, 1530, 1541, 1653, 1655, 1735a, 1735b and 1754"; }
      }

      public override sealed string XmlMessage
      {
         // Reads Attr on each call, so Attr must be assigned before the text is built. An unset
         // Attr prints its default value.
         get { return $"Feature contains attribute value(s) for {Attr} identical to the covering meta feature."; }
      }

      public override sealed string XmlReference
      {
         get { return $"S-58, Ed. 6.1.0, checks 513, 1529, 1530, 1541, 1653, 1655, 1735a, 1735b and 1754\nS-57 ENC Product Specification, Ed. 2.0, § 3.5.6\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1, 2.2.3.4, 2.2.3.5 and 2.2.4.1"; }
      }

      public override Cat Cat
      {
         get { return Cat.E; }
      }

      public override Category Category
      {
         get { return Category.Metadata; }
      }

      public Attr Attr { get; set; }
   }
}
