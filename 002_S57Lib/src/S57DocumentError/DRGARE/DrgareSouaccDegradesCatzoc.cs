/*
 * Reports check 1533. It applies to a dredged area whose known SOUACC equals or degrades the
 * CATZOC of the M_QUAL meta object it overlaps or lies within. Every member returns a constant,
 * and the reference cites the check through No.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.DRGARE
{
   public class DrgareSouaccDegradesCatzoc : Error
   {
      public override string No
      {
         get { return "1533"; }
      }

      public override string Descripton
      {
         get { return "For each DRGARE feature object where SOUACC is Known AND it is equivalent to or degrades the CATZOC value of the M_QUAL meta object it OVERLAPS OR is WITHIN."; }
      }

      public override string Message
      {
         get { return "SOUACC of a DRGARE object is equivalent to or degrades the CATZOC value of the underlying M_QUAL object."; }
      }

      public override string XmlMessage
      {
         get { return "Value of SOUACC is equal to or degrades the value of CATZOC."; }
      }

      public override string XmlReference
      {
         get { return $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.3.1"; }
      }

      public override string Solution
      {
         // The remedy changes CATZOC on the meta object, not the dredged area itself.
         get { return "Amend the CATZOC value of M_QUAL."; }
      }

      public override Cat Cat
      {
         get { return Cat.E; }
      }

      public override Category Category
      {
         // Filed under Metadata because the comparison is made against a value held on the M_QUAL
         // meta object.
         get { return Category.Metadata; }
      }

      public override Group Group
      {
         get { return Group.Feature_and_Geometry_Entries; }
      }
   }
}
