/*
 * Reports PRIM.L objects with WATLEV 4 or 5 that meet LNDARE areas, using the same reflection
 * lookup as the area check. A valid PRIM.A LNDARE is added when the line lies within it or the
 * containment test holds. When the line crosses it, GetPartLine returns the feature and edge
 * records of the crossing part, and these are added together with the LNDARE. The error carries
 * the line, the FRIDs and the edges.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.WatlevLndare;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.WatlevLndare;
using S57Lib.S57Objects;

public class WatlevLndare3CheckedAttribute : S57ObjectCheckedAttribute
{
  internal override Error Check(S57Objects.S57Object s57Object)
  {
    if (!(s57Object.FRID.Geometry?.IsValid ?? false))
      return null;

    if (s57Object.FRID.PRIM != Object.Feature.PRIM.L)
      return null;

    var t = s57Object.GetType();
    var r = t.GetProperty(nameof(Attr.WATLEV));

    if (r == null)
      return null;

    var l = (int?)r.GetValue(s57Object);

    if (l == null)
      return null;

    if (l != 4 && l != 5)
      return null;

    var lndares = s57Object.FRID.S57Tree.S57Objects.Where(s => s is LNDARE).Where(s => (s.FRID.PRIM == Object.Feature.PRIM.A) && (s.FRID.Geometry?.IsValid ?? false)).ToList();

    var frids = new System.Collections.Generic.List<FRID>();
    // Edges are gathered only from crossings, so this list can be empty when the error is built.
    var vrids = new System.Collections.Generic.List<VRID>();

    foreach (var itm in lndares)
    {

      if (s57Object.FRID.Geometry.Contains(itm.FRID.Geometry) || s57Object.FRID.Geometry.Within(itm.FRID.Geometry))
        frids.Add(itm.FRID);
      else if (s57Object.FRID.Geometry.Crosses(itm.FRID.Geometry))
      {
        var geo = s57Object.FRID.Geometry.Intersection(itm.FRID.Geometry);
        var p = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine();
        p.GetPartLine(s57Object.FRID, geo, out var frida, out var vrida);
        frids.AddRange(frida);
        vrids.AddRange(vrida);
        frids.Add(itm.FRID);
      }
    }

    // A crossing always adds the LNDARE as well, so edges never appear without FRIDs.
    if (frids.Count == 0)
      return null;

    return new WatlevLndare3 { FRIDS = new System.Tuple<FRID, System.Collections.Generic.List<FRID>>(s57Object.FRID, frids), VRIDRelatedObjects = vrids };
  }
}
