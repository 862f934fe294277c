/*
 * Reports check 1790c. It applies to a light with a known ORIENT whose structure object is
 * aggregated with a recommended track or navigation line in a C_AGGR collection. Every member
 * returns a constant, and the reference cites the check through No.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.Object;

namespace S57Lib.S57DocumentError.LIGHTS
{
   public class LightsOrientRectrcNavlne2 : Error
   {
      public override string No
      {
         get { return "1790c"; }
      }

      public override string Descripton
      {
         get { return "For each LIGHTS feature object where ORIENT is Known AND the associated structure feature object is aggregated to a RECTRC or NAVLNE feature object in a C_AGGR collection object."; }
      }

      public override string Message
      {
         get { return "LIGHTS object where ORIENT is populated and the associated structure feature object is aggregated with a NAVLNE or RECTRC object within a C_AGGR collection object."; }
      }

      public override string XmlMessage
      {
         // The structure object is called the master here, the same object the description calls
         // the associated structure.
         get { return "LIGHTS feature has a value for ORIENT, and its master is aggregated to either a RECTRC or NAVLNE."; }
      }

      public override string XmlReference
      {
         get { return $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.6.5 and 12.8.6.6"; }
      }

      public override string Solution
      {
         // The remedy sets ORIENT to Unknown rather than removing the aggregation, leaving
         // orientation to the aggregated track or line.
         get { return "Set ORIENT to Unknown for LIGHTS object."; }
      }

      public override Cat Cat
      {
         get { return Cat.E; }
      }

      public override Category Category
      {
         // Filed under Attribute because the fault is the ORIENT value, even though detecting it
         // needs the aggregation.
         get { return Category.Attribute; }
      }
   }
}
