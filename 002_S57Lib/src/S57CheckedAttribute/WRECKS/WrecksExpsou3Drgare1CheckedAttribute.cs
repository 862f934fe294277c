/*
 * Applies the EXPSOU 3 test for WRECKS objects to DRGARE objects that carry both DRVAL1 and
 * DRVAL2, selecting those where VALSOU is at most DRVAL2. Containment adds the DRGARE. A partial
 * overlap adds the wreck parts returned for the intersection and then the DRGARE. Any collected
 * FRID produces the error.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;

namespace S57Lib.S57CheckedAttribute.WRECKS;
using S57Lib.S57Objects;

public class WrecksExpsou3Drgare1CheckedAttribute : S57ObjectCheckedAttribute
{
  internal override Errors.Error Check(S57Objects.S57Object s57Object)
  {
    var wRECKS = (S57Objects.WRECKS)s57Object;

    if (wRECKS.FRID.PRIM == PRIM.L)
      return null;

    if (!(wRECKS.FRID.Geometry?.IsValid ?? false))
      return null;

    if (!wRECKS.Attributes.HasKnown(Attr.VALSOU))
      return null;

    // A missing EXPSOU is not 3, so it also ends the check here.
    if (wRECKS.EXPSOU != 3)
      return null;

    var frids = new List<FRID>();
    // DRVAL1 must be present but is not used in the comparison. Example: VALSOU 6 with DRVAL2 6 is
    // selected.
    foreach (var itm in s57Object.FRID.S57Tree.S57Objects.Where(m => (m as DRGARE)?.Attributes.Has(Attr.DRVAL1) == true && (m as DRGARE)?.Attributes.Has(Attr.DRVAL2) == true && wRECKS.VALSOU <= (m as DRGARE).DRVAL2).Where(m => m.FRID.Geometry?.IsValid ?? false).ToList())
    {
      if (s57Object.FRID.Geometry.Within(itm.FRID.Geometry))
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

    return new S57ObjectError.WRECKS.WrecksExpsou3Drgare1 { FRIDS = new System.Tuple<FRID, List<FRID>>(s57Object.FRID, frids) };
  }
}
