/*
 * Reports area features with WATLEV 5 that lie within or overlap depth areas whose DRVAL1 is above
 * zero. Candidates and depth areas are filtered once, then every candidate is tested against every
 * depth area, giving one error per candidate with at least one hit. For partial overlaps, the
 * related list also gets the parts that GetPartArea returns for the intersection.
 */
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using FRID = S57Lib.Object.Feature.FRID;
using S4 = S57Lib.S57Attribute;

namespace S57Lib.S57DocumentAnalizer
{
  /// <summary>
  /// Awash area objects (WATLEV = 5) lying in depth areas with DRVAL1 greater than zero
  /// </summary>
  public class WatlevAwashDepare : DocumentAnalizer
  {
    #region Constructors
    public WatlevAwashDepare(S57Tree s57Tree) : base(s57Tree)
    { }
    #endregion


    public override bool Analize()
    {
      // Five feature types are excluded. WATLEV is read by reflection through a property named
      // after the attribute, so types without that property, or with a null value, are skipped.
      // Features with EXPSOU "2" are also left out.
      var awashes = S57Tree.S57Objects.
                                 Where(s => s.FRID.PRIM == PRIM.A).
                                 Where(s => s is not SLCONS && s is not PYLONS && s is not MORFAC && s is not GRIDRN && s is not CAUSWY).
                                 Where(s => s.Attributes.Has(S4.Attr.WATLEV) && (s.GetType().GetProperty(S4.Attr.WATLEV.ToString()) != null && s.GetType().GetProperty(S4.Attr.WATLEV.ToString())?.GetValue(s) != null && (int)s.GetType().GetProperty(S4.Attr.WATLEV.ToString())?.GetValue(s) == (int)WATLEV._5__covers_and_uncovers__drying_or_awash_at_low_water__covung_y_descubrimiento_secan_en_bajamar__couvre_et_découvre_assèche_à_marée_basse_)).
                                 Where(s => s.Attributes.Has(S4.Attr.EXPSOU) == false || s.Attributes[S4.Attr.EXPSOU] != "2").
                                 Where(g => g.FRID.Geometry != null && g.FRID.Geometry.IsValid).
                                 ToList();

      // Only depth areas with DRVAL1 present and positive are kept, so DRVAL1 0 is excluded.
      System.Collections.Generic.List<DEPARE> depares = this.S57Tree.S57Objects.
                                  OfType<DEPARE>().
                                  Where(s => s.FRID.PRIM == PRIM.A).
                                  Where(d => d.Attributes.Has(S4.Attr.DRVAL1) && (d.DRVAL1 > 0)).
                                  Where(d => d.FRID.Geometry != null && d.FRID.Geometry.IsValid).
                                  ToList();

      foreach (S57Object awash in awashes)
      {
        var xyplus = new System.Collections.Generic.List<FRID>();
        foreach (DEPARE depare in depares)
        {
          // Within is tested first. An awash area that fully contains a depth area is neither
          // within it nor overlapping it, so that pair adds nothing.
          if (awash.FRID.Geometry.Within(depare.FRID.Geometry))
          {
            xyplus.Add(depare.FRID);
          }
          else if (depare.FRID.Geometry.Overlaps(awash.FRID.Geometry))
          {
            var intersection = awash.FRID.Geometry.Intersection(depare.FRID.Geometry);
            var part = new GeometryPartOfArea();
            // The second out value is unused, and the parts are listed before the depth area
            // itself.
            part.GetPartArea(awash.FRID, intersection, out var xy_plus, out _);
            xyplus.AddRange(xy_plus);
            xyplus.Add(depare.FRID);
          }
        }

        if (xyplus.Count > 0)
        {
          // Each awash feature gets one error, and its list can hold several depth areas.
          this.S57Tree.Errors.Add(new S57DocumentError.WatlevAwashDepare()
          {
            FRIDS = new Tuple<FRID, System.Collections.Generic.List<FRID>>(awash.FRID, xyplus)
          });
        }
      }

      return true;
    }
  }
}
