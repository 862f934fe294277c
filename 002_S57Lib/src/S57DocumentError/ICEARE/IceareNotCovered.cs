/*
 * Reports check 1605. It flags an ice area that is not covered by the combined land, unsurveyed
 * and depth areas. Every property is a constant, and the class is internal.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.ICEARE
{
   internal class IceareNotCovered : Error
   {
      public override string No
      {
         get { return "1605"; }
      }

      public override string Descripton
      {
         // DRGARE is absent from this list, unlike the GATCON check, so dredged areas do not count
         // as cover here.
         get { return "For each ICEARE feature object which is not COVERED_BY the combined coverage of LNDARE, UNSARE AND DEPARE feature objects of geometric primitive area."; }
      }

      public override string Message
      {
         get { return "ICEARE object not covered by appropriate Group 1 objects."; }
      }

      public override string XmlMessage
      {
         get { return "ICEARE is not covered by a LNDARE, UNSARE or DEPARE."; }
      }

      public override string XmlReference
      {
         // Interpolates No to cite check 1605.
         get { return $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.10"; }
      }

      public override string Solution
      {
         get { return "Amend objects to ensure Group 1 objects cover."; }
      }

      public override Cat Cat
      {
         get { return Cat.E; }
      }

      public override Category Category
      {
         get { return Category.Topology; }
      }

   }
}
