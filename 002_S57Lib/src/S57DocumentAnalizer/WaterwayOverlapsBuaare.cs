using S57Lib.Object.Feature;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using FRID = S57Lib.Object.Feature.FRID;


namespace S57Lib.S57DocumentAnalizer
{
  /// <summary>
  /// Als objectes aigua (RIVERS, DOCARE, CANALS, LAKARE i LOKBSN) si Buooja i area intersecaque pot ser que no estiguin ben codificats, que fos una illa o que l'aigua s'hauria de partir
  /// It is possible that elements overlaps as water (RIVERS, DOCARE, CANALS, LAKARE and LOKBSN) and land (BUAARE), that it is an island or water should be split
  /// </summary>
  public class WaterwayOverlapsBuaare : DocumentAnalizer
  {
    #region Constructors
    public WaterwayOverlapsBuaare(S57Tree s57Tree) : base(s57Tree)
    { }
    #endregion


    public override bool Analize()
    {
      // Only valid area water features are compared.
      var rivers_lakes = S57Tree.S57Objects.
                                 Where(s => (s is RIVERS || s is LOKBSN || s is DOCARE || s is LAKARE || s is CANALS)).
                                 Where(s=>s.FRID.PRIM == PRIM.A).
                                 Where(g => g.FRID.Geometry != null && g.FRID.Geometry.IsValid).
                                 ToList();

      var buaare_objects = S57Tree.S57Objects.OfType<BUAARE>().
                                 Where(g => g.FRID.Geometry != null && g.FRID.Geometry.IsValid).
                                 ToList();

      foreach (S57Object water in rivers_lakes)
      {
        var related = new System.Collections.Generic.List<FRID>();
        foreach (BUAARE buaare in buaare_objects)
        {
          // Full containment either way reports the built-up area alone, with no part geometry.
          if (buaare.FRID.Geometry.Within(water.FRID.Geometry) || buaare.FRID.Geometry.Contains(water.FRID.Geometry))
          {
            related.Add(buaare.FRID);
          }
          else if (buaare.FRID.Geometry.Overlaps(water.FRID.Geometry))
          {
            // Intersection is taken only after Overlaps is true, which avoids computing empty or
            // touch-only results.
            var intersection = buaare.FRID.Geometry.Intersection(water.FRID.Geometry);
            var part = new GeometryPartOfArea();
            // GetPartArea turns the shared region into part features that belong to the water
            // feature.
            part.GetPartArea(water.FRID, intersection, out var xy_plus, out _);
            related.Add(buaare.FRID);
            related.AddRange(xy_plus);
          }
        }

        // One error per water feature, listing every built-up area it meets.
        if (related.Count > 0)
        {
          S57Tree.Errors.Add(new S57DocumentError.WaterwayOverlapsBuaare()
          {
            FRIDS = new Tuple<FRID, System.Collections.Generic.List<FRID>>(water.FRID, related)
          });
        }
      }

      return true;
    }
  }
}
