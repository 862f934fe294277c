/*
 * Flags a VEGATN object whose CATVEG includes 7 when any edge of its geometry lacks attribute
 * label 402 set to "4". The error lists those edges sorted by RCID.
 */
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.VEGATN;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.VEGATN;

public class VegatnQuaposCheckedAttribute : S57ObjectCheckedAttribute
{
  internal override Errors.Error Check(S57Objects.S57Object s57Object)
  {
    var vEGATN = (S57Objects.VEGATN)s57Object;

    if (vEGATN.CATVEG == null)
      return null;

    if (vEGATN.CATVEG != null && !vEGATN.CATVEG.Contains(7))
      return null;

    var edges = S57Lib.Geomery.Edge.GetEdges(s57Object.FRID);
    var edges2 = new System.Collections.Generic.List<Object.Spatial.VRID>();
    foreach (var edge in edges)
    {
      var allow = true;

      if (edge.ATTVS != null)
      {
        // Only the first attribute with label 402 is read, and any other value, such as "3",
        // leaves the edge reported.
        var ix = edge.ATTVS.FindIndex(a => a.ATTL == 402);

        // An edge with attributes but no label 402 is reported, as is an edge with no attributes at
        // all.
        if (ix >= 0 && edge.ATTVS[ix].ATVL == "4")
          allow = false;
      }

      if (allow)
        edges2.Add(edge);
    }

    if (edges2.Count > 0)
      return new VegatnQuapos { S57Object = s57Object, VRIDRelatedObjects = edges2.OrderBy(a => a.RCID).ToList() };

    return null;
  }
}
