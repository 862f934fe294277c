/*
 * Five checks flag an obstruction whose sounding conflicts with a dredged or depth area that
 * contains it, shares part of its area with it, or is crossed by it. Each Check casts the object
 * to OBSTRN and stops unless the obstruction's geometry is valid, VALSOU is known and EXPSOU fits
 * that check. It then scans every object of the same S57Tree for valid area features whose depth
 * attributes pass that check's test. Each such area is tested against the obstruction with Within,
 * then Overlaps, then Crosses, and the area plus any geometry parts go into one list. An empty
 * list means no error; otherwise an error object pairs the obstruction's FRID with that list.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.OBSTRN;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using System.Reflection;

namespace S57Lib.S57CheckedAttribute.OBSTRN;
using S57Lib.S57Objects;

/// <summary>
/// Handles obstructions whose EXPSOU is 1 or missing, checked against dredged areas whose depth
/// range does not hold the sounding.
/// </summary>
public class ObstrnExpsou1DrgareCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error? Check(S57Object s57Object)
    {
        // The cast throws for anything that is not an OBSTRN, so callers must pass only
        // obstructions here.
        var oBSTRN = (S57Objects.OBSTRN)s57Object;

        // A null geometry falls to false through the ?? and is skipped like an invalid one, so the
        // spatial tests below never run on null.
        if (!(oBSTRN.FRID.Geometry?.IsValid ?? false))
            return null;

        if (!oBSTRN.Attributes.HasKnown(S57Attribute.Attr.VALSOU))
            return null;

        // A missing EXPSOU passes here as well as 1, unlike the EXPSOU 2 and 3 checks, whose !=
        // test also rejects null.
        if (oBSTRN.EXPSOU is not null && oBSTRN.EXPSOU != 1)//not sounding list
            return null;

        var frids = new List<FRID>();
        var vrids = new List<VRID>();

        // Keeps area dredged areas that have both DRVAL1 and DRVAL2, with the two unequal, where
        // the sounding lies outside the range above DRVAL1 up to DRVAL2. With DRVAL1 5 and DRVAL2
        // 10, a VALSOU of 5 or 12 keeps the area and 7 does not; with both limits at 8 the area is
        // dropped. ToList runs the whole filter once before any geometry test.
        foreach (var s57 in s57Object.FRID.S57Tree.S57Objects
                .Where(m => m is DRGARE)
                .Where(m => (m as DRGARE)!.Attributes.Has(S57Attribute.Attr.DRVAL1) && (m as DRGARE)!.Attributes.Has(S57Attribute.Attr.DRVAL2))
                .Where(m => (oBSTRN.VALSOU <= ((DRGARE)m).DRVAL1 || ((DRGARE)m).DRVAL2 < oBSTRN.VALSOU) && ((DRGARE)m).DRVAL2 != ((DRGARE)m).DRVAL1)
                .Where(m => ((DRGARE)m).FRID.PRIM == PRIM.A)
                .Where(m => (m.FRID.Geometry?.IsValid ?? false))
                .ToList())
        {
            // The tests go from strongest to weakest and the first match wins. An obstruction
            // wholly inside is reported by the area alone, an area obstruction partly inside
            // matches Overlaps, and a line passing through matches Crosses. A point outside the
            // area, or a shape that only touches its boundary, matches none and adds nothing.
            if (s57Object.FRID.Geometry.Within(s57.FRID.Geometry))
            {
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Overlaps(s57.FRID.Geometry))
            {
                // Only the shared part is handed to GeometryPartOfArea. Its FRIDs come first, then
                // the area's own FRID; its second output is discarded.
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                var gg = new GeometryPartOfArea();
                gg.GetPartArea(s57Object.FRID, g, out var frs, out _);
                frids.AddRange(frs);
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Crosses(s57.FRID.Geometry))
            {
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                var gg = new GeometryPartOfLine();
                // Line parts returned as VRIDs are not stored as VRIDs. Each one becomes a copy of
                // the obstruction's FRID placed at the centroid of that part.
                gg.GetPartLine(s57Object.FRID, g, out var frs, out var vrs);
                frids.AddRange(frs);
                foreach (var vr in vrs)
                {
                    frids.Add(s57Object.FRID.CloneForXml(vr.Geometry.Centroid.Coordinate));
                }
                frids.Add(s57.FRID);
            }
        }
        // No matching area means no error.
        if (frids.Count == 0)
            return null;

        // Item1 of the tuple is the obstruction, Item2 the collected areas and parts.
        // VRIDRelatedObjects is null rather than an empty list when nothing was gathered.
        return new ObstrnExpsou1Drgare()
        {
            FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids),
            VRIDRelatedObjects = vrids.Count > 0 ? vrids : null
        };
    }
}

/// <summary>
/// Handles obstructions with EXPSOU 2, checked against depth or dredged areas whose DRVAL1 is below
/// the sounding.
/// </summary>
public class ObstrnExpsou2BathyCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error? Check(S57Object s57Object)
    {
        var oBSTRN = (S57Objects.OBSTRN)s57Object;

        if (!(oBSTRN.FRID.Geometry?.IsValid ?? false))
            return null;

        if (!oBSTRN.Attributes.HasKnown(S57Attribute.Attr.VALSOU))
            return null;

        // With != a missing EXPSOU also ends the check here.
        if (oBSTRN.EXPSOU != 2)//not sounding list
            return null;

        var frids = new List<FRID>();
        var vrids = new List<VRID>();

        // DEPARE and DRGARE are separate types, so DRVAL1 is read by reflection. If the property
        // lookup yields null, the lifted comparison is false and the area is dropped. With DRVAL1
        // 10, a VALSOU of 12 keeps the area and 10 does not.
        foreach (var s57 in s57Object.FRID.S57Tree.S57Objects
                .Where(m => m is DEPARE || m is DRGARE)
                .Where(m => m.Attributes.Has(S57Attribute.Attr.DRVAL1))
                .Where(m => oBSTRN.VALSOU > (double?)m.GetType().GetProperty("DRVAL1")?.GetValue(m))
                .Where(m => m.FRID.PRIM == PRIM.A)
                .Where(m => (m.FRID.Geometry?.IsValid ?? false))
                .ToList())
        {
            if (s57Object.FRID.Geometry.Within(s57.FRID.Geometry))
            {
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Overlaps(s57.FRID.Geometry))
            {
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                var gg = new GeometryPartOfArea();
                gg.GetPartArea(s57Object.FRID, g, out var frs, out _);
                frids.AddRange(frs);
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Crosses(s57.FRID.Geometry))
            {
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                // A crossing line is not split into parts here. One copy of the obstruction's
                // FRID, placed at the centroid of the whole intersection, stands for it.
                frids.Add(s57Object.FRID.CloneForXml(g.Centroid.Coordinate));
                frids.Add(s57.FRID);
            }
        }
        if (frids.Count == 0)
            return null;

        return new ObstrnExpsou2Bathy()
        {
            FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids),
            VRIDRelatedObjects = vrids.Count > 0 ? vrids : null
        };
    }
}

/// <summary>
/// Handles EXPSOU 3 against depth areas. An area is kept when VALSOU is at most DRVAL2, so a DRVAL2
/// of 20 keeps soundings of 20 and 5 but not 21.
/// </summary>
public class ObstrnExpsou3DepareCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error? Check(S57Object s57Object)
    {
        var oBSTRN = (S57Objects.OBSTRN)s57Object;

        if (!(oBSTRN.FRID.Geometry?.IsValid ?? false))
            return null;

        if (!oBSTRN.Attributes.HasKnown(S57Attribute.Attr.VALSOU))
            return null;

        if (oBSTRN.EXPSOU != 3)//not sounding list
            return null;

        var frids = new List<FRID>();
        var vrids = new List<VRID>();

        foreach (var s57 in s57Object.FRID.S57Tree.S57Objects
                .Where(m => m is DEPARE && (m as DEPARE)!.Attributes.Has(S57Attribute.Attr.DRVAL2))
                .Where(m => oBSTRN.VALSOU <= ((DEPARE)m).DRVAL2)
                .Where(m => ((DEPARE)m).FRID.PRIM == PRIM.A)
                .Where(m => (m.FRID.Geometry?.IsValid ?? false))
                .ToList())
        {
            if (s57Object.FRID.Geometry.Within(s57.FRID.Geometry))
            {
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Overlaps(s57.FRID.Geometry))
            {
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                var gg = new GeometryPartOfArea();
                gg.GetPartArea(s57Object.FRID, g, out var frs, out _);
                frids.AddRange(frs);
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Crosses(s57.FRID.Geometry))
            {
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                var gg = new GeometryPartOfLine();
                // In this check and the two dredged-area checks below, both outputs of the line
                // split are kept. The FRIDs join the list and the VRIDs fill VRIDRelatedObjects.
                gg.GetPartLine(s57Object.FRID, g, out var frs, out var vrs);
                frids.AddRange(frs);
                vrids.AddRange(vrs);
                frids.Add(s57.FRID);
            }
        }

        if (frids.Count == 0)
            return null;

        return new ObstrnExpsou3Depare()
        {
            FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids),
            VRIDRelatedObjects = vrids.Count > 0 ? vrids : null
        };
    }
}

/// <summary>
/// Works like the depth-area check but for dredged areas carrying both DRVAL1 and DRVAL2. Only
/// DRVAL2 is compared with the sounding.
/// </summary>
public class ObstrnExpsou3Drgare1CheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error? Check(S57Object s57Object)
    {
        var oBSTRN = (S57Objects.OBSTRN)s57Object;

        if (!(oBSTRN.FRID.Geometry?.IsValid ?? false))
            return null;

        if (!oBSTRN.Attributes.HasKnown(S57Attribute.Attr.VALSOU))
            return null;

        if (oBSTRN.EXPSOU != 3)//not sounding list
            return null;

        var frids = new List<FRID>();
        var vrids = new List<VRID>();

        foreach (var s57 in s57Object.FRID.S57Tree.S57Objects
                .Where(m => m is DRGARE && (m as DRGARE)!.Attributes.Has(S57Attribute.Attr.DRVAL1) &&
                (m as DRGARE)!.Attributes.Has(S57Attribute.Attr.DRVAL2))
                .Where(m => oBSTRN.VALSOU <= ((DRGARE)m).DRVAL2)
                .Where(m => ((DRGARE)m).FRID.PRIM == PRIM.A)
                .Where(m => (m.FRID.Geometry?.IsValid ?? false))
                .ToList())
        {
            if (s57Object.FRID.Geometry.Within(s57.FRID.Geometry))
            {
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Overlaps(s57.FRID.Geometry))
            {
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                var gg = new GeometryPartOfArea();
                gg.GetPartArea(s57Object.FRID, g, out var frs, out _);
                frids.AddRange(frs);
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Crosses(s57.FRID.Geometry))
            {
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                var gg = new GeometryPartOfLine();
                gg.GetPartLine(s57Object.FRID, g, out var frs, out var vrs);
                frids.AddRange(frs);
                vrids.AddRange(vrs);
                frids.Add(s57.FRID);
            }
        }

        if (frids.Count == 0)
            return null;

        return new ObstrnExpsou3Drgare1()
        {
            FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids),
            VRIDRelatedObjects = vrids.Count > 0 ? vrids : null
        };
    }
}

/// <summary>
/// Covers the dredged areas the previous check leaves out, those with DRVAL1 and no DRVAL2, and
/// compares the sounding with DRVAL1 instead. With DRVAL1 7, a VALSOU of 7 keeps the area and 7.5
/// does not.
/// </summary>
public class ObstrnExpsou3Drgare2CheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Error? Check(S57Object s57Object)
    {
        var oBSTRN = (S57Objects.OBSTRN)s57Object;

        if (!(oBSTRN.FRID.Geometry?.IsValid ?? false))
            return null;

        if (!oBSTRN.Attributes.HasKnown(S57Attribute.Attr.VALSOU))
            return null;

        if (oBSTRN.EXPSOU != 3)//not sounding list
            return null;

        var frids = new List<FRID>();
        var vrids = new List<VRID>();

        foreach (var s57 in s57Object.FRID.S57Tree.S57Objects
                .Where(m => m is DRGARE && (m as DRGARE)!.Attributes.Has(S57Attribute.Attr.DRVAL1)
                && !(m as DRGARE)!.Attributes.Has(S57Attribute.Attr.DRVAL2))
                .Where(m => oBSTRN.VALSOU <= ((DRGARE)m).DRVAL1)
                .Where(m => ((DRGARE)m).FRID.PRIM == PRIM.A)
                .Where(m => (m.FRID.Geometry?.IsValid ?? false))
                .ToList())
        {
            // An area matching more than one predicate is reported only through the first, because
            // each branch ends the iteration.
            if (s57Object.FRID.Geometry.Within(s57.FRID.Geometry))
            {
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Overlaps(s57.FRID.Geometry))
            {
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                var gg = new GeometryPartOfArea();
                gg.GetPartArea(s57Object.FRID, g, out var frs, out _);
                frids.AddRange(frs);
                frids.Add(s57.FRID);
                continue;
            }
            else if (s57Object.FRID.Geometry.Crosses(s57.FRID.Geometry))
            {
                var g = s57Object.FRID.Geometry.Intersection(s57.FRID.Geometry);
                var gg = new GeometryPartOfLine();
                gg.GetPartLine(s57Object.FRID, g, out var frs, out var vrs);
                frids.AddRange(frs);
                vrids.AddRange(vrs);
                frids.Add(s57.FRID);
            }
        }

        // Areas that only touch the obstruction add nothing, so the check can end here even after
        // matching areas were found.
        if (frids.Count == 0)
            return null;

        return new ObstrnExpsou3Drgare2()
        {
            FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, frids),
            VRIDRelatedObjects = vrids.Count > 0 ? vrids : null
        };
    }
}
