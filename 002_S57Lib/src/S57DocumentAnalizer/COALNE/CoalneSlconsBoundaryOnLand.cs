/*
 * Flags coastline and shoreline-construction lines whose edges bound an inland water area but no
 * depth or floating-structure area. Water-area edges are indexed by name together with their
 * owners, and the edges of the other group are collected separately. Each offending line feature
 * yields one error listing those edges and the distinct water objects.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.COALNE;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.COALNE_NS
{
  public class CoalneSlconsBoundaryOnLand : DocumentAnalizer
  {
    public CoalneSlconsBoundaryOnLand(S57Tree s57Tree) : base(s57Tree) { }

    public override bool Analize()
    {

      // Maps each VE edge name to every area water object that references it; an object that
      // references the same edge twice appears twice, which the Distinct call on the error
      // removes.
      Dictionary < NAME, List<S57Object>> waterObjects = S57Tree.S57Objects.Where(s => s.FRID.PRIM == PRIM.A).ToList().Where(s => s is RIVERS || s is CANALS || s is LAKARE || s is DOCARE || s is DRYDOC || s is LOKBSN).
        SelectMany(s => s.FRID.FSPTS, (s, f) => new { FSPT = f, owner = s }).Where(a => a.FSPT.NAME.RCNM == RCNM.VE).GroupBy(a => a.FSPT.NAME).ToDictionary(a => a.Key, a => a.Select(b => b.owner).ToList());

      // These objects are filtered only by valid geometry, not by primitive.
      List<NAME> nonWaterArea = S57Tree.S57Objects.Where(s => s is DEPARE || s is DRGARE || s is UNSARE || s is PONTON || s is FLODOC || s is HULKES).Where(l => l.FRID.Geometry?.IsValid ?? false).
        SelectMany(s => s.FRID.FSPTS, (s, f) => new { f }).Where(a => a.f.NAME.RCNM == RCNM.VE).Select(a => a.f.NAME).Distinct().ToList();

      //slcons and coalne
      foreach (var coalne in S57Tree.S57Objects.Where(s => s.FRID.PRIM == PRIM.L).Where(s => s is S57Objects.COALNE || s is SLCONS))
      {
        List<VRID> edges = Edge.GetEdges(coalne.FRID);
        List<VRID> related = new List<VRID>();
        List<S57Object> relatedObjects = new List<S57Object>();
        foreach (var vrid in edges)
        {
          // Example: an edge shared by a LAKARE and a DEPARE is skipped, while an edge bounded
          // only by a LAKARE is collected.
          if (nonWaterArea.Contains(vrid.NAME)==false && waterObjects.ContainsKey(vrid.NAME))
          {
            related.Add(vrid);
            relatedObjects.AddRange(waterObjects[vrid.NAME]);
          }
        }
        if (related.Count > 0)
        {
          var error = new S57DocumentError.COALNE.CoalneSlconsBoundaryOnLand
          {
            S57Object = coalne,
            RelatedObjects = relatedObjects.Distinct().ToList(),
            VRIDRelatedObjects = related
          };
          S57Tree.Errors.Add(error);
        }
      }
      return true;
    }
  }
}
