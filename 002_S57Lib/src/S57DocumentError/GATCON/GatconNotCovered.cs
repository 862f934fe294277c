/*
 * Reports check 1580. It flags a gate that is not covered by the combined coverage of depth,
 * dredged, unsurveyed or land area features. All members return constants, and the class is
 * internal.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.GATCON
{
   internal class GatconNotCovered : Error
   {
      public override string No
      {
         get { return "1580"; }
      }

      public override string Descripton
      {
         // Coverage is judged over the union of the listed areas, so a gate spanning land and
         // water can pass.
         get { return "For each GATCON feature object which is not COVERED_BY the combined coverage of DEPARE, DRGARE, UNSARE or LNDARE feature objects of geometric primitive area."; }
      }

      public override string Message
      {
         get { return "GATCON object not covered by a DEPARE, DRGARE, UNSARE or LNDARE object."; }
      }

      public override string XmlMessage
      {
         get { return "GATCON is not covered by a DEPARE, DRGARE, UNSARE or LNDARE."; }
      }

      public override string XmlReference
      {
         // The reference cites check 1580 through No.
         get { return $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.6.4"; }
      }

      public override string Solution
      {
         get { return "Amend objects to ensure GATCON is covered by DEPARE, DRGARE, UNSARE or LNDARE."; }
      }

      public override Cat Cat
      {
         get { return Cat.E; }
      }

      public override Category Category
      {
         // Group is not overridden here, so its value comes from Error.
         get { return Category.Topology; }
      }

   }
}
