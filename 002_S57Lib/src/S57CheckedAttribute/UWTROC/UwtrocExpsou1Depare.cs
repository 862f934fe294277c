/*
 * Reports a UWTROC object that has VALSOU, with EXPSOU empty or 1, when the first valid DEPARE
 * covering it has a range that excludes VALSOU.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.UWTROC;

public class UwtrocExpsou1Depare : S57ObjectCheckedAttribute
{
  internal override Error Check(S57Objects.S57Object s57Object)
  {
    var u = (S57Objects.UWTROC)s57Object;

    if (!(u.FRID.Geometry?.IsValid ?? false))
      return null;

    if (u.VALSOU != null && (u.EXPSOU == null || u.EXPSOU == 1))
    {
      foreach (var itm in u.FRID.S57Tree.DEPARES)
      {
        if (!(itm.FRID.Geometry?.IsValid ?? false))
          continue;

        if (!u.FRID.Geometry.CoveredBy(itm.FRID.Geometry))
          continue;

        // A covering DEPARE with no DRVAL1 or DRVAL2 ends the search without an error.
        if (itm.DRVAL1 == null)
          break;

        if (itm.DRVAL2 == null)
          break;

        // The range is open below: VALSOU 5 with DRVAL1 5 and DRVAL2 10 fails this test and is
        // reported.
        if (u.VALSOU > itm.DRVAL1 && u.VALSOU <= itm.DRVAL2)
          break;

        return new S57ObjectError.UWTROC.UwtrocExpsou1Depare { S57Object = s57Object, RelatedObjects = new List<S57Objects.S57Object> { itm } };
      }
    }

    return null;
  }
}
