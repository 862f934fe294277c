/*
 * Reports coastline edges that do not follow land area boundaries. VE edges of coastlines whose
 * CATCOA is not 7 are grouped by edge name and compared with the edges of area LNDARE features.
 * Each edge missing from that set that has a valid geometry is tested against
 * S57Tree.LndareGeometry and may add a CoalneNoLndare error naming the coastlines that use it.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.COALNE;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.COALNE_NS
{
  public class CoalneNoLndare : DocumentAnalizer
  {
    public CoalneNoLndare(S57Tree s57Tree) : base(s57Tree) { }

    public override bool Analize()
    {
      //All coastlines
      var coalneLines = S57Tree.S57Objects.OfType<S57Objects.COALNE>().Where(c=>c.CATCOA!=7).SelectMany(c => c.FRID.FSPTS, (c, f) => new { LINENAME = f.NAME, NAME = c.NAME }).Where(a=>a.LINENAME.RCNM==RCNM.VE).GroupBy(a=>a.LINENAME).ToList();
      //Find every lndare edge
      var nonLndareEdge = S57Tree.S57Objects.Where(s => s is LNDARE && s.FRID.PRIM== Object.Feature.PRIM.A).SelectMany(s => s.FRID.FSPTS).Select(f => f.NAME).Where(n => n.RCNM == RCNM.VE).Distinct().ToList();
      S57Tree.Coincindent.AddSameEdges(nonLndareEdge);

      foreach (var coalne in coalneLines)
      {
        // The match is on RCNM and RCID rather than on object equality, and an edge found here is
        // never reported.
        if (nonLndareEdge.FirstOrDefault(n => n.RCNM == coalne.Key.RCNM && n.RCID == coalne.Key.RCID) == null)
        {
          var vrid = S57Tree.VRIDS[coalne.Key];
          if (vrid.Geometry?.IsValid ?? false)
          {
            var related = new List<S57Object>();
            foreach (var o in coalne)
            {
              related.Add(S57Tree.S57ObjectsNAME[o.NAME]);
            }
            // With no valid land geometry to test against, the whole edge is reported.
            if (!(S57Tree.LndareGeometry?.IsValid ?? false))
            {
              var error = new S57DocumentError.COALNE.CoalneNoLndare
              {
                VRID = vrid,
                RelatedObjects = related
              };
              S57Tree.Errors.Add(error);
            }
            else if (!vrid.Geometry.CoveredBy(this.S57Tree.LndareGeometry))
            {
              // A line-dimension intersection means part of the edge runs along or inside land, so
              // only the uncovered part is pinpointed.
              if (vrid.Geometry.Intersects(this.S57Tree.LndareGeometry) && vrid.Geometry.Intersection(this.S57Tree.LndareGeometry).Dimension == Dimension.L)
              {
                // Each line of the uncovered remainder gets a copy of the edge placed at its
                // centroid; if the remainder is neither line type, the list stays empty and the
                // error is still added.
                var errorView = vrid.Geometry.Difference(this.S57Tree.LndareGeometry);
                List<VRID> vrids = new List<VRID>();
                if (errorView is LineString)
                {
                  vrids.Add(vrid.CloneForXml(errorView.Centroid.Coordinate));
                }
                else if (errorView is MultiLineString)
                {
                  foreach (LineString line in (MultiLineString)errorView)
                  {
                    vrids.Add(vrid.CloneForXml(line.Centroid.Coordinate));
                  }
                }
                var error = new S57DocumentError.COALNE.CoalneNoLndare
                {
                  VRIDS = new Tuple<VRID, List<VRID>>(vrid, vrids),
                  RelatedObjects = related
                };
                S57Tree.Errors.Add(error);
              }
              else
              {
                // The edge misses land or meets it only at points, so it is reported whole.
                var error = new S57DocumentError.COALNE.CoalneNoLndare
                {
                  VRID = vrid,
                  RelatedObjects = related
                };
                S57Tree.Errors.Add(error);
              }
            }
          }
        }
      }
      return true;
    }
  }
}
