/*
 * Reports PRIM.A objects with WATLEV 4 or 5 that share space with LNDARE areas. WATLEV is read by
 * reflection, so any object type without that property is skipped. A valid PRIM.A LNDARE that
 * contains the feature, or lies within it, is added. One that only overlaps adds the feature parts
 * in the intersection and itself. Any collected FRID produces the error.
 */
using S57Lib.Object.Feature;
using S57Lib.XmlGeometry;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.WatlevLndare;

namespace S57Lib.S57CheckedAttribute.WatlevLndare;
using S57Lib.S57Objects;

public class WatlevLndare1CheckedAttribute : S57ObjectCheckedAttribute
{
  internal override Error Check(S57Objects.S57Object s57Object)
  {
    if (!(s57Object.FRID.Geometry?.IsValid ?? false))
      return null;

    if (s57Object.FRID.PRIM != Object.Feature.PRIM.A)
      return null;

    var t = s57Object.GetType();
    var r = t.GetProperty(nameof(Attr.WATLEV));

    if (r == null)
      return null;

    // A null value, meaning WATLEV is unset, stops the check.
    var l = (int?)r.GetValue(s57Object);

    if (l == null)
      return null;

    if (l != 4 && l != 5)
      return null;

    var lndares = s57Object.FRID.S57Tree.S57Objects.Where(s => s is LNDARE).Where(s => (s.FRID.PRIM == Object.Feature.PRIM.A) && (s.FRID.Geometry?.IsValid ?? false)).ToList();

    var frids = new System.Collections.Generic.List<FRID>();

    foreach (var itm in lndares)
    {
      if (s57Object.FRID.Geometry.Within(itm.FRID.Geometry) || itm.FRID.Geometry.Within(s57Object.FRID.Geometry))
        frids.Add(itm.FRID);
      else if (itm.FRID.Geometry.Overlaps(s57Object.FRID.Geometry))
      {
        var geo = s57Object.FRID.Geometry.Intersection(itm.FRID.Geometry);
        var p = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();
        // The second output of GetPartArea is discarded.
        p.GetPartArea(s57Object.FRID, geo, out var frida, out var _);
        frids.AddRange(frida);
        frids.Add(itm.FRID);
      }
    }

    if (frids.Count == 0)
      return null;

    return new WatlevLndare1 { FRIDS = new System.Tuple<FRID, System.Collections.Generic.List<FRID>>(s57Object.FRID, frids) };
  }
}
