/*
 * Applies the EXPSOU 3 test for WRECKS objects to DRGARE objects that have DRVAL1 but no DRVAL2,
 * comparing VALSOU with DRVAL1. A wreck covered by such a DRGARE adds that DRGARE. One that only
 * overlaps it adds the wreck parts inside the intersection and then the DRGARE. Any collected FRID
 * produces the error.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.WRECKS;
using S57Lib.S57Objects;

public class WrecksExpsou3Drgare2CheckedAttribute : S57ObjectCheckedAttribute
{
  internal override Errors.Error Check(S57Objects.S57Object s57Object)
  {
    var wRECKS = (S57Objects.WRECKS)s57Object;

    // As in the two sibling checks, a wreck without valid geometry is skipped.
    if (!(s57Object.FRID.Geometry?.IsValid ?? false))
      return null;

    if (!wRECKS.Attributes.HasKnown(Attr.VALSOU))
      return null;

    if (wRECKS.EXPSOU != 3)
      return null;

    var frids = new List<FRID>();
    // Example: VALSOU 4 selects a DRGARE with DRVAL1 5, while VALSOU 6 does not.
    foreach (var itm in s57Object.FRID.S57Tree.S57Objects.Where(m => (m as DRGARE)?.Attributes.Has(Attr.DRVAL1) == true && (m as DRGARE)?.Attributes.Has(Attr.DRVAL2) == false && wRECKS.VALSOU <= (m as DRGARE).DRVAL1).Where(m => m.FRID.Geometry?.IsValid ?? false).ToList())
    {
      // CoveredBy is used here, where the sibling checks use Within.
      if (s57Object.FRID.Geometry.CoveredBy(itm.FRID.Geometry))
        frids.Add(itm.FRID);
      else if (s57Object.FRID.Geometry.Overlaps(itm.FRID.Geometry))
      {
        var geo = s57Object.FRID.Geometry.Intersection(itm.FRID.Geometry);
        var p = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();
        p.GetPartArea(s57Object.FRID, geo, out var frida, out var _);
        frids.AddRange(frida);
        frids.Add(itm.FRID);
      }
    }

    if (frids.Count == 0)
      return null;

    return new S57ObjectError.WRECKS.WrecksExpsou3Drgare2 { FRIDS = new System.Tuple<FRID, List<FRID>>(s57Object.FRID, frids) };
  }
}
