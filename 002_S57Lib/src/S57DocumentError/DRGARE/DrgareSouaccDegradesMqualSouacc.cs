/*
 * Reports check 1649. It applies to a dredged area whose known SOUACC is less than or equal to the
 * SOUACC of an M_QUAL meta object that overlaps, contains or holds it. All members return
 * constants.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.DRGARE
{
   /// <summary>
   /// Group is not overridden here, so its value comes from Error.
   /// </summary>
   public class DrgareSouaccDegradesMqualSouacc : Error
   {
      public override string No
      {
         get { return "1649"; }
      }

      public override string Descripton
      {
         get { return "For each DRGARE feature object where SOUACC is Known AND is Less than or equal to the value of SOUACC of the M_QUAL meta object it OVERLAPS, CONTAINS OR is WITHIN."; }
      }

      public override string Message
      {
         get { return "Value of SOUACC on DRGARE is equal to or degrades the value on the underlying M_QUAL object."; }
      }

      public override string XmlMessage
      {
         get { return "Value of SOUACC is equal to or degrades the value of SOUACC of the overlapping M_QUAL."; }
      }

      public override string XmlReference
      {
         get { return $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.5 and 2.2.3.1"; }
      }

      public override string Solution
      {
         // Unlike check 1533, the remedy acts on the DRGARE value and may drop it entirely.
         get { return "Amend or remove value of SOUACC from DRGARE object."; }
      }

      public override Cat Cat
      {
         get { return Cat.E; }
      }

      public override Category Category
      {
         get { return Category.Metadata; }
      }
   }
}
