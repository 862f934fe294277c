/*
 * Checks a WRECKS object that is not PRIM.L, has valid geometry, known VALSOU and EXPSOU 3 against
 * every DEPARE whose DRVAL2 is at least VALSOU. A wreck lying within such a DEPARE adds that
 * DEPARE. A partial overlap adds the wreck parts inside the intersection, obtained from
 * GetPartArea, and then the DEPARE. Any collected FRID produces an error pairing the wreck with
 * them.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.WRECKS
{
  public class WrecksExpsou3DepareCheckedAttribute : S57ObjectCheckedAttribute
  {
    internal override Errors.Error Check(S57Objects.S57Object s57Object)
    {
      var wRECKS = (S57Objects.WRECKS)s57Object;

      if (wRECKS.FRID.PRIM == PRIM.L)
        return null;

      if (!(wRECKS.FRID.Geometry?.IsValid ?? false))
        return null;

      var atr = wRECKS.Attributes;

      if (!atr.HasKnown(Attr.VALSOU))
        return null;

      if (!atr.HasKnown(Attr.EXPSOU))
        return null;

      if (wRECKS.EXPSOU != 3)
        return null;

      var frids = new List<FRID>();
      // Example: VALSOU 8 selects a DEPARE with DRVAL2 10 but not one with DRVAL2 7.
      foreach (var itm in s57Object.FRID.S57Tree.S57Objects.Where(m => m is S57Objects.DEPARE depare && depare.Attributes.Has(Attr.DRVAL2) && wRECKS.VALSOU <= depare.DRVAL2).Where(m => m.FRID.Geometry?.IsValid ?? false).ToList())
      {
        if (s57Object.FRID.Geometry.Within(itm.FRID.Geometry))
          frids.Add(itm.FRID);
        else if (s57Object.FRID.Geometry.Overlaps(itm.FRID.Geometry))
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

      return new S57ObjectError.WRECKS.WrecksExpsou3Depare { FRIDS = new System.Tuple<FRID, List<FRID>>(s57Object.FRID, frids) };
    }
  }
}
