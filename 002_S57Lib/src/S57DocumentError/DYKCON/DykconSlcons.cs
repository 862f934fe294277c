/*
 * Reports check 1620. It applies to a dike edge that separates land from a depth, dredged or
 * unsurveyed area but runs along no line SLCONS lacking CATSLC. All members return constants, and
 * the class is internal to this assembly.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.DYKCON
{
   /// <summary>
   /// Group is not overridden here, so its value comes from Error, unlike the neighbouring topology
   /// checks that set Feature_and_Geometry_Entries.
   /// </summary>
   internal class DykconSlcons : Error
   {
      public override string No
      {
         get { return "1620"; }
      }

      public override string Descripton
      {
         get { return "For each edge of a DYKCON feature object which is COINCIDENT with both a LNDARE feature object AND a DEPARE or DRGARE or UNSARE feature object of geometric primitive area AND is not COINCIDENT with a SLCONS feature object of geometric primitive line where CATSLC is not Present."; }
      }

      public override string Message
      {
         get { return "DYKCON object not enclosed by SLCONS object where it forms the boundary between water and land."; }
      }

      public override string XmlMessage
      {
         get { return "DYKCON is not enclosed by a SLCONS where it forms a boundary between water and land."; }
      }

      public override string XmlReference
      {
         // No supplies the check number in the reference.
         get { return $"S-58 Validation Checks, Ed. 2.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.7"; }
      }

      public override string Solution
      {
         // The fix adds a shoreline construction, leaving the dike object unchanged.
         get { return "Add SLCONS object to ensure boundary between land and water is shown."; }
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
