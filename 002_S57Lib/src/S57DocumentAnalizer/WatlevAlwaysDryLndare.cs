using S57Lib.Object.Feature;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using FRID = S57Lib.Object.Feature.FRID;
using S4 = S57Lib.S57Attribute;

namespace S57Lib.S57DocumentAnalizer
{
  /// <summary>
  /// Area objects with WATLEV = 2 (always dry) that are not covered by land area (LNDARE)
  /// </summary>
  public class WatlevAlwaysDryLndare : DocumentAnalizer
  {
    #region Constructors
    public WatlevAlwaysDryLndare(S57Tree s57Tree) : base(s57Tree)
    { }
    #endregion


    // WATLEV = [ALARM ] “concret values” <2>
    // WATLEV = [ALARM ] 2 (always dry)
    // When WATLEV = 2 ‘Always Dry’, AND the LNDARE feature were encoded from the land’s surface, this feature requires a vertical component with a value of zero, to be positioned on the water surface, maintaining this value the feature. If the LNDARE is not positioned on the water surface, it may be encoded with WATLEV = 2 ‘always dry’ and its seabed shape geometry will be wrong.
    public override bool Analize()
    {
      // WATLEV is read by reflection, so only feature types that declare a WATLEV property are
      // checked.
      foreach (var sobj in S57Tree.S57Objects.Where(s => s.FRID.Geometry != null && s.FRID.Geometry.IsValid).Where(s => s.FRID.PRIM == PRIM.A).Where(s => s.GetType().GetProperty(S4.Attr.WATLEV.ToString()) != null && (int?)s.GetType().GetProperty(S4.Attr.WATLEV.ToString())?.GetValue(s) == 2).ToList())
      {
        // With no land geometry in the tree, every always-dry area is reported.
        if (this.S57Tree.LndareGeometry is null)
        {
          this.S57Tree.Errors.Add(new S57DocumentError.WatlevAlwaysDryLndare() { FRID = sobj.FRID });

          continue;
        }

        // An area fully covered by land is fine and adds nothing.
        if (sobj.FRID.Geometry.CoveredBy(this.S57Tree.LndareGeometry) == false)
        {
          if (sobj.FRID.Geometry.Overlaps(this.S57Tree.LndareGeometry))
          {
            // Despite the name, this holds the part outside land, which is what gets reported.
            var intersection = sobj.FRID.Geometry.Difference(this.S57Tree.LndareGeometry);
            var part = new GeometryPartOfArea();
            part.GetPartArea(sobj.FRID, intersection, out var xy_plus, out _);

            this.S57Tree.Errors.Add(new S57DocumentError.WatlevAlwaysDryLndare()
            {
              FRIDS = new Tuple<FRID, System.Collections.Generic.List<FRID>>(sobj.FRID, xy_plus)
            });

            continue;
          }

          {
            // Reached when the area is neither covered by land nor overlapping it, so the whole
            // feature is reported.
            this.S57Tree.Errors.Add(new S57DocumentError.WatlevAlwaysDryLndare() { FRID = sobj.FRID });
          }
        }
      }
      return true;
    }
  }
}
