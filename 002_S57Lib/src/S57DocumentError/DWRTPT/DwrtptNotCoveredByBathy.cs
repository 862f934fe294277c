/*
 * Reports check 1692. It flags a deep-water route point that is not covered by the combined
 * coverage of depth and dredged areas. Every property returns a fixed string or enum value.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.DWRTPT
{
   public class DwrtptNotCoveredByBathy : Error
   {
      public override string No
      {
         get { return "1692"; }
      }

      public override string Descripton
      {
         get { return "For each DWRTPT feature object which is not COVERED_BY the combined coverage of DEPARE and DRGARE feature objects."; }
      }

      public override string Message
      {
         get { return "DWRTPT object not covered by DEPARE or DRGARE objects."; }
      }

      public override string XmlMessage
      {
         // This shorter wording goes to the XML output, while Message names DEPARE and DRGARE
         // explicitly.
         get { return "DWRTPT is not covered by a bathymetric area."; }
      }

      public override string XmlReference
      {
         // Interpolates No, so the reference reads check 1692.
         get { return $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.2.1"; }
      }

      public override string Solution
      {
         // The remedy adds bathymetric coverage rather than moving the route point.
         get { return "Encode appropriate DEPARE or DRGARE objects."; }
      }

      public override Cat Cat
      {
         get { return Cat.E; }
      }

      public override Category Category
      {
         get { return Category.Topology; }
      }

      public override Group Group
      {
         get { return Group.Feature_and_Geometry_Entries; }
      }

   }
}
