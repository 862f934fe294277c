/*
 * Reports coastline edges shared by area LNDARE references unless an area SLCONS or DRYDOC
 * coincides with the edge or a land owner has an exempting CONDTN. Coastline and LNDARE edges are
 * each grouped by VE edge name. A matching edge passes both coincidence checks before the
 * condition check. An error lists the coastline owners followed by the land owners.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError.COALNE;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.COALNE_NS
{
  public class CoalneTwoLndare : DocumentAnalizer
  {
    public CoalneTwoLndare(S57Tree s57Tree) : base(s57Tree) { }

    public override bool Analize()
    {
      //All coastlines
      var coalneLines = S57Tree.S57Objects.Where(s => s is S57Objects.COALNE).Where(l => l.FRID.Geometry?.IsValid ?? false).SelectMany(s => s.FRID.FSPTS, (s, f) => new { NAME = f.NAME, OWNER = s }).Where(a => a.NAME.RCNM == RCNM.VE).GroupBy(a => a.NAME).ToList();

      //All lndares
      var lndareLines = S57Tree.S57Objects.Where(s => s.FRID.PRIM == PRIM.A).OfType<LNDARE>().Where(s => s.FRID.Geometry?.IsValid ?? false).
        SelectMany(s => s.FRID.FSPTS, (s, f) => new { NAME = f.NAME, OWNER = s }).Where(a => a.NAME.RCNM == RCNM.VE).
        GroupBy(a => a.NAME).Where(g=>g.Count()>1).ToList();

      // These CONDTN values exempt the edge; a null CONDTN is never in this list, so it counts as
      // non-exempt.
      List<int?> condtns = new List<int?>() { 1,3,5};
      //All slcons
      List<SLCONS> slcons = S57Tree.S57Objects.OfType<SLCONS>().Where(s => s.FRID.PRIM == PRIM.A).Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();
      List<DRYDOC> drydocs = S57Tree.S57Objects.OfType<DRYDOC>().Where(s => s.FRID.PRIM == PRIM.A).Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();

      foreach (var coalne in coalneLines)
      {
        // The match is on RCNM and RCID, as in the coastline grouping.
        var lndares = lndareLines.FirstOrDefault(g => g.Key.RCNM == coalne.Key.RCNM && g.Key.RCID == coalne.Key.RCID);
        if (lndares != null)
        {
          bool skip = false;
          foreach (var s in slcons)
          {
            if (Coincident.IsCoincident(coalne.Key, s.FRID))
            {
              skip = true;
              break;
            }
          }
          if (!skip)
          {
            foreach (var d in drydocs)
            {
              if (Coincident.IsCoincident(coalne.Key, d.FRID))
              {
                skip = true;
                break;
              }
            }
          }
          if (!skip)
          {
            bool hasGoodCondtn = false;
            // Example: land owners with CONDTN null and 2 produce an error, while if either has 3
            // there is no error.
            foreach (var l in lndares)
            {
              if (condtns.Contains(l.OWNER.CONDTN))
              {
                hasGoodCondtn = true;
              }
            }
            if (!hasGoodCondtn)
            {
              var vrid = S57Tree.VRIDS[coalne.Key];
              var relatedObjects = coalne.Select(c => c.OWNER).ToList();
              relatedObjects.AddRange(lndares.Select(l => l.OWNER));
              var error = new S57DocumentError.COALNE.CoalneTwoLndare
              {
                VRID = vrid,
                RelatedObjects = relatedObjects
              };
              S57Tree.Errors.Add(error);
            }
          }
        }
      }
      return true;
    }
  }
}
