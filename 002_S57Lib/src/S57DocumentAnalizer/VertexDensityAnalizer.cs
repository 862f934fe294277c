/*
 * Flags vector records whose consecutive coordinates lie no more than 0.3 mm apart at the scale in
 * effect for them. Records are taken in NAME order, skipping points and records with missing,
 * invalid or single-coordinate geometry. The scale starts at DSPM CSCL and can be replaced by the
 * CSCALE of a valid covering M_CSCL area. Each record with hits gets one error of the
 * VertexDensity type that the VertexDensity analyzer also uses.
 */
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S4 = S57Lib.S57Attribute;

namespace S57Lib.S57DocumentAnalizer
{
  public class VertexDensityAnalizer : DocumentAnalizer
  {
    public VertexDensityAnalizer(S57Tree s57Tree) : base(s57Tree)
    { }


    public override bool Analize()
    {
      var vrids = this.S57Tree.VRIDS.Where(vrid => vrid.Value.Geometry != null && vrid.Value.Geometry.IsValid && vrid.Value.Geometry.Dimension != 0 && vrid.Value.Geometry.Coordinates != null && vrid.Value.Geometry.Coordinates.Count() >= 2).OrderBy(vrid => vrid.Value.NAME);

      // M_CSCL areas whose CSCALE equals CSCL are dropped because they cannot change the scale.
      List<M_CSCL> cscls = this.S57Tree.S57Objects.OfType<M_CSCL>().Where(m => m.FRID.Geometry != null && m.FRID.Geometry.IsValid).Where(m => m.CSCALE != this.S57Tree.DSPM.CSCL).ToList();
      foreach (KeyValuePair<NAME, VRID> i in vrids)
      {
        long screen = this.S57Tree.DSPM.CSCL;
        Coordinate[] geometry = i.Value.Geometry.Coordinates;
        List<Coordinate> errorCoordinates = new List<Coordinate>();

        foreach (M_CSCL scale in cscls)
        {
          // A scale is taken only when it is at least the current one, so the largest covering
          // CSCALE wins.
          if (screen <= scale.CSCALE && scale.FRID.Geometry.Covers(i.Value.Geometry))
            screen = scale.CSCALE.Value;
        }

        // This is 0.3 mm at scale 1:screen, in metres: a screen of 50000 gives 15 m.
        double screenMeters = 0.3 * screen / 1000.0;
        for (int c = 0; c < geometry.Count() - 1; c++)
        {
          // The distance is rounded to the millimetre before comparing, and zero-length segments
          // also count.
          if (Math.Round(Distance(geometry[c], geometry[c + 1]), 3) <= screenMeters)
          {
            errorCoordinates.Add(geometry[c]);

            if (errorCoordinates.Count >= 10)
              break;
          }
        }

        if (errorCoordinates.Any())
        {
          // The first hit becomes the main coordinate and the rest go to the related list. The
          // record itself is added as a related object only when there is more than one hit.
          this.S57Tree.Errors.Add(new S57DocumentError.VertexDensity() { VRID = i.Value, XmlCoordinateAlt = errorCoordinates[0], XmlCoordinatesInRelated = errorCoordinates.Skip(1), VRIDRelatedObjects = errorCoordinates.Skip(1).Any() ? new List<VRID>() { i.Value } : null });
        }
      }
      return true;
    }

    private double Distance(Coordinate a, Coordinate b)
    {
      // Uses the spherical law of cosines on degrees. Clamping to [-1, 1] keeps Acos from
      // returning NaN when rounding pushes the cosine just out of range, and the 6371000 radius
      // gives metres.
      double angle = Math.Acos(Math.Min(1.0, Math.Max(-1.0, (SinR(a.Y) * SinR(b.Y)) + (CosR(a.Y) * CosR(b.Y) * CosR(a.X - b.X))))); /*radians*/

      return angle * 6371000.0;
    }

    private double SinR(double x) => Math.Sin(x * Math.PI / 180.0);
    private double CosR(double x) => Math.Cos(x * Math.PI / 180.0);
  }
}
