/*
 * Flags area objects with WATLEV 4 that lie in or overlap a DEPARE area with non-negative DRVAL1.
 * Both sets are filtered once, and each candidate is then checked against every DEPARE. Each
 * object gets one error listing the matching DEPARE records, and for a partial overlap the
 * object's parts inside the intersection come first.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using System.Reflection;

namespace S57Lib.S57DocumentAnalizer
{
    public class WatlevCoversUncoversDepare : DocumentAnalizer
    {
        public WatlevCoversUncoversDepare(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // Several object classes are excluded outright. WATLEV is read by reflection from a
            // property named like the attribute, so a class without that property, or with a null
            // value, drops out. EXPSOU must be absent or differ from "2".
            var objCoversUncovers = S57Tree.S57Objects
                .Where(s => s.FRID.PRIM == Object.Feature.PRIM.A)
                .Where(s => !(s is SLCONS) && !(s is PYLONS) && !(s is MORFAC) && !(s is GRIDRN) && !(s is CAUSWY))
                .Where(s => s.Attributes.Has(Attr.WATLEV) &&
                                                    s.GetType().GetProperty(Attr.WATLEV.ToString()) != null &&
                                                    s.GetType().GetProperty(Attr.WATLEV.ToString())?.GetValue(s) != null &&
                                                    ((int?)s.GetType().GetProperty(Attr.WATLEV.ToString())?.GetValue(s)) == 4
                           && (!s.Attributes.Has(Attr.EXPSOU) || s.Attributes[Attr.EXPSOU] != "2"))
                .Where(g => g.FRID.Geometry?.IsValid == true).ToList();

            // A DEPARE without DRVAL1, or with a negative DRVAL1, is never compared.
            var objDepare = S57Tree.S57Objects.OfType<DEPARE>().Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).Where(d => d.Attributes.Has(Attr.DRVAL1) && d.DRVAL1 >= 0).Where(d => d.FRID.Geometry?.IsValid == true).ToList();

            foreach (var coverUncover in objCoversUncovers)
            {
                var within = new List<FRID>();

                foreach (var objDepth in objDepare)
                {
                    // Containment wins: a contained object skips the overlap test for that DEPARE,
                    // so the record is not listed twice.
                    if (coverUncover.FRID.Geometry.Within(objDepth.FRID.Geometry))
                    {
                        within.Add(objDepth.FRID);
                        continue;
                    }

                    // Unlike the other branch, the overlap branch has no extra condition, so any
                    // partial overlap with such a DEPARE is reported.
                    if (objDepth.FRID.Geometry.Overlaps(coverUncover.FRID.Geometry))
                    {
                        var intersection = coverUncover.FRID.Geometry.Intersection(objDepth.FRID.Geometry);

                        var first = new GeometryPartOfArea();
                        first.GetPartArea(coverUncover.FRID, intersection,
                                  out List<FRID> frids, out List<VRID> vrids);

                        within.AddRange(frids);
                        within.Add(objDepth.FRID);
                    }

                }

                if (within.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.WatlevCoversUncoversDepare()
                    {
                        FRIDS = new System.Tuple<FRID, List<FRID>>(coverUncover.FRID, within),
                    });
                }
            }
            return true;
        }
    }
}
