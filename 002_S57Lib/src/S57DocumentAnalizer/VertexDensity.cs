/*
 * Flags edge vertices whose segment length, divided by the compilation scale, is at most 0.3 mm,
 * and collects up to 10 such vertices per edge. Only LineString edges are measured, and a closed
 * ring also checks its wrap-around segment. Reporting stops once the tree holds 10 VertexDensity
 * errors, including any added earlier by other analyzers such as VertexDensityAnalizer.
 */
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
  public class VertexDensity : DocumentAnalizer
  {
    public VertexDensity(S57Tree s57Tree) : base(s57Tree)
    { }


    public override bool Analize()
    {
      if (S57Tree.DSPM is null)
        return true;

      double min = 0.0003; // 0,3 mm
      Geomery.Geo geo = new Geomery.Geo(S57Tree);
      foreach (VRID v in S57Tree.VRIDS.Values.Where(v => v.RCNM == RCNM.VE))
      {
        if (v.Geometry is LineString l)
        {
          List<VRID> xy = new List<VRID>();
          for (int i = 0; i < l.Coordinates.Count() - 1; i++)
          {
            double d = geo.Distance(l.Coordinates[i], l.Coordinates[i + 1]);
            // For example, with CSCL 50000 a distance of 10 gives 0.0002 and is flagged, while 20
            // gives 0.0004 and is not. Zero-length segments are skipped.
            d = d / S57Tree.DSPM.CSCL; // distance at chart scale
            if (d != 0 && d <= min)
            {
              // Each hit records the segment's first vertex as a clone of the edge.
              xy.Add(v.CloneForXml(l.Coordinates[i]));

              if (xy.Count == 10)
                break;
            }
          }

          if (xy.Count < 10 && v.Geometry is LinearRing)
          {
            double d = geo.Distance(l.Coordinates[l.Coordinates.Length - 1], l.Coordinates[0]);
            d = d / S57Tree.DSPM.CSCL; // distance at chart scale
            if (d != 0 && d < min)
              xy.Add(v.CloneForXml(l.Coordinates[l.Coordinates.Length - 1]));
          }

          if (xy.Count > 0)
          {
            // The count is checked before adding, so the list never grows past 10 errors of this
            // type here.
            if (S57Tree.Errors.OfType<S57DocumentError.VertexDensity>().Count() == 10)
              return true;

            S57Tree.Errors.Add(new S57DocumentError.VertexDensity()
            {
              VRIDS = new Tuple<VRID, List<VRID>>(v, xy)
            });
          }
        }
      }


      return true;
    }
  }
}
