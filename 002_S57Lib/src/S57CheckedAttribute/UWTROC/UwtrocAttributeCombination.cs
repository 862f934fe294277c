/*
 * Decides whether a UWTROC object's attribute combination is accepted. It returns null when
 * VALSOU, WATLEV and QUASOU, together with the absence of TECSOU and SOUACC, match one of the
 * allowed patterns, and otherwise returns an error naming the object. The branch taken depends on
 * whether VALSOU is unknown, negative, zero or positive.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.UWTROC;

public class UwtrocAttributeCombination : S57ObjectCheckedAttribute
{
  internal override Error Check(S57Objects.S57Object s57Object)
  {
    var u = (S57Objects.UWTROC)s57Object;

    if (u.VALSOU == null)
    {
      if (u.Attributes.HasUnknown(Attr.VALSOU))
      {
        // Holds when QUASOU contains 2 or QUASOU is absent; a null WATLEV becomes 0, so it fails
        // the 3, 4, 5 test unless WATLEV is marked unknown.
        var f = (u.QUASOU?.Contains(2) ?? false) || !u.Attributes.Has(Attr.QUASOU);
        var w = new[] { 3, 4, 5 }.Contains(u.WATLEV ?? 0) || u.Attributes.HasUnknown(Attr.WATLEV);
        var t = !u.Attributes.Has(Attr.TECSOU);
        var s = !u.Attributes.Has(Attr.SOUACC);
        if (w && f && t && s)
          return null;

        f = (u.QUASOU?.Contains(2) ?? false) || !u.Attributes.Has(Attr.QUASOU);
        w = u.Attributes.HasUnknown(Attr.WATLEV);
        t = !u.Attributes.Has(Attr.TECSOU);
        s = !u.Attributes.Has(Attr.SOUACC);
        if (w && f && t && s)
          return null;
      }
    }
    else
    {
      // Each sign of VALSOU requires its own WATLEV: negative needs 4, zero needs 5 and positive
      // needs 3.
      if (u.VALSOU < 0)
      {
        // True when QUASOU holds any of 1, 3, 4, 6, 8 or 9, or when QUASOU is absent; a QUASOU
        // present with none of those codes makes it false.
        var f = (u.QUASOU == null ? false : u.QUASOU.Exists(x => new[] { 1, 3, 4, 6, 8, 9 }.Contains(x))) ? true : !u.Attributes.Has(Attr.QUASOU);
        if (u.WATLEV == 4 && f)
          return null;

        // QUASOU 7 is accepted only with TECSOU and SOUACC both absent. Example: VALSOU -1, WATLEV
        // 4 and QUASOU [7] fail the first test and pass this one.
        f = u.QUASOU?.Contains(7) ?? false;
        var w = u.WATLEV == 4;
        var t = !u.Attributes.Has(Attr.TECSOU);
        var s = !u.Attributes.Has(Attr.SOUACC);
        if (w && f && t && s)
          return null;
      }
      else if (u.VALSOU == 0)
      {
        var f = (u.QUASOU == null ? false : u.QUASOU.Exists(x => new[] { 1, 3, 4, 6, 8, 9 }.Contains(x))) ? true : !u.Attributes.Has(Attr.QUASOU);
        if (u.WATLEV == 5 && f)
          return null;

        f = u.QUASOU?.Contains(7) ?? false;
        var w = u.WATLEV == 5;
        var t = !u.Attributes.Has(Attr.TECSOU);
        var s = !u.Attributes.Has(Attr.SOUACC);
        if (w && f && t && s)
          return null;
      }
      else
      {
        var f = (u.QUASOU == null ? false : u.QUASOU.Exists(x => new[] { 1, 3, 4, 6, 8, 9 }.Contains(x))) ? true : !u.Attributes.Has(Attr.QUASOU);
        if (u.WATLEV == 3 && f)
          return null;

        f = u.QUASOU?.Contains(7) ?? false;
        var w = u.WATLEV == 3;
        var t = !u.Attributes.Has(Attr.TECSOU);
        var s = !u.Attributes.Has(Attr.SOUACC);
        if (w && f && t && s)
          return null;
      }
    }

    // A VALSOU that is absent, rather than unknown, also ends here.
    return new S57ObjectError.UWTROC.UwtrocAttributeCombination { S57Object = s57Object };
  }
}
