/*
 * Flags DRGARE areas whose SOUACC is at least the value that DepthAccuracy.AccuracyOfDepth derives
 * from the area's DRVAL1 and an M_QUAL's CATZOC. Each area is compared with every M_QUAL that has
 * a valid geometry and a CATZOC. An M_QUAL is compared only when it fully nests with the area or
 * partly overlaps it. All matches for one area are gathered and reported as a single error in
 * S57Tree.Errors.
 */
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError.DRGARE;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.DRGARE_NS;

public class DrgareSouaccDegradesCatzoc(S57Tree s57Tree) : DocumentAnalizer(s57Tree)
{
    public override bool Analize()
    {
        // Only areas with a known SOUACC and a valid geometry are checked, so the geometry calls
        // below need no null test.
        var listDrgares = S57Tree.S57Objects.OfType<S57Objects.DRGARE>().
            Where(s => s.Attributes.HasKnown(Attr.SOUACC)).Where(s => s.FRID.Geometry?.IsValid == true).ToList();
        var listmquals = S57Tree.S57Objects.OfType<M_QUAL>().
            Where(s => s.FRID.Geometry?.IsValid == true).Where(s => s.CATZOC!= null).ToList();

        foreach (var drgare in listDrgares)
        {
            // The depth is the input to AccuracyOfDepth, so an area without DRVAL1 can't be
            // checked and is skipped.
            if (drgare.DRVAL1 == null) continue;
            List<FRID> list = new List< FRID >();
            foreach (var mqual in listmquals)
            {   
                // Nesting in either direction counts as a full match; Overlaps is tried only when
                // neither holds, so shapes that merely touch match neither branch.
                if (drgare.FRID.Geometry.Within(mqual.FRID.Geometry) ||
                    drgare.FRID.Geometry.Contains(mqual.FRID.Geometry))
                {
                    // s is used only when the helper returns true; for example, SOUACC 2 against s
                    // 1 is reported, while SOUACC 1 against s 2 is not.
                    if (DepthAccuracy.AccuracyOfDepth(drgare.DRVAL1.Value, mqual.CATZOC.Value, out var s))
                    {
                        if (drgare.SOUACC >= s)
                        {
                            //mqual полностью содержит подошву
                            list.Add(mqual.FRID);
                        }
                    }
                }
                else
                    if (drgare.FRID.Geometry.Overlaps(mqual.FRID.Geometry))
                {
                    if (DepthAccuracy.AccuracyOfDepth(drgare.DRVAL1.Value, mqual.CATZOC.Value, out var s))
                    {
                        if (drgare.SOUACC >= s)
                        {
                            //mqual частично содержит подошву
                            var geometry = drgare.FRID.Geometry.Intersection(mqual.FRID.Geometry);
                            var geometryPartOfArea = new GeometryPartOfArea();
                            // GetPartArea receives the area's FRID and the shared part; its first
                            // output is recorded together with the M_QUAL's FRID.
                            geometryPartOfArea.GetPartArea(drgare.FRID, geometry, out var list1, out _);
                            list.AddRange(list1);
                            list.Add(mqual.FRID);
                        }
                    }
                }
            }
            // One error per area, pairing its FRID with every FRID collected above.
            if (list.Count > 0)
            {
                S57Tree.Errors.Add(new S57DocumentError.DRGARE.DrgareSouaccDegradesCatzoc
                {
                    FRIDS = new(drgare.FRID, list)
                });
            }
        }

        // Returns true whatever was found.
        return true;
    }
}
