/*
 * Checks that each RIVERS, CANALS, LAKARE, DOCARE or LOKBSN object with valid geometry lies inside
 * the union of the LNDARE and UNSARE geometries. Objects lying wholly inside pass. Otherwise the
 * error carries either the whole FRID, or the FRID paired with the part lying outside, mapped back
 * through the geometry-part helpers. Both exits return true.
 */
using NetTopologySuite.Geometries;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer;

public class NonNavWaterLndareUnsare : DocumentAnalizer
{
    public NonNavWaterLndareUnsare(S57Tree s57Tree) : base(s57Tree)
    {
    }

    public override bool Analize()
    {

        var unionGeom = Geomery.NtsOperations.Union([S57Tree.LndareGeometry, S57Tree.UNSAREsGeometry]);

        var navigavles = S57Tree.S57Objects
            .Where(s =>
                s is RIVERS or CANALS or LAKARE or DOCARE or LOKBSN
            )
            .Where(s => s.FRID.Geometry?.IsValid == true).ToList();

        // With no usable union nothing can be tested, so every candidate is reported whole and the
        // method stops.
        if (unionGeom == null || !unionGeom.IsValid)
        {
            foreach (var nav in navigavles)
            {
                S57Tree.Errors.Add(new S57DocumentError.NonNavWaterLndareUnsare
                {
                    FRID = nav.FRID
                });
            }

            return true;
        }


        var polys = new List<Polygon>();

        // When the union is a single Polygon, polys stays empty and only the union-wide CoveredBy
        // test below decides.
        if (unionGeom is MultiPolygon multiPolygon)
        {
            foreach (Polygon poly in multiPolygon)
            {
                polys.Add(poly);
            }
        }

        foreach (var nav in navigavles)
        {
            var foundInPolys = false;

            // An object covered by any one component polygon passes without the union-wide test.
            foreach (var poly in polys)
            {
                if (poly.Covers(nav.FRID.Geometry))
                {
                    foundInPolys = true;
                    break;
                }
            }

            if (!foundInPolys && !nav.FRID.Geometry.CoveredBy(unionGeom))
            {
              

                // Here part of the object lies outside the union. Difference yields that part, and
                // GetPartArea maps it to the FRID pieces reported alongside the whole FRID.
                if (nav.FRID.Geometry.Overlaps(unionGeom) || nav.FRID.Geometry.Covers(unionGeom))
                {
                    var part = nav.FRID.Geometry.Difference(unionGeom);

                    XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea geometryPartOfArea = new();

                    geometryPartOfArea.GetPartArea(nav.FRID, part, out var fridsPart,
                        out var vridIsolatedNodesPart);

                    S57Tree.Errors.Add(new S57DocumentError.NonNavWaterLndareUnsare(){
                        FRIDS = new (nav.FRID, fridsPart)
                    });

                }
                else if (nav.FRID.Geometry.Intersects(unionGeom) && nav.FRID.Geometry.Intersection(unionGeom).Dimension == Dimension.Curve)
                {
                    // This branch is reached when the object only touches the union along a line.
                    // The outside part is mapped with the line helper instead.
                    var part = nav.FRID.Geometry.Difference(unionGeom);
                    XmlGeometry.GeometryPartOfFRID.GeometryPartOfLine geometryPartOfLine = new();
                    geometryPartOfLine.GetPartLineWithoutVE(nav.FRID, part, out var fridsPart, out var virdIsolatedNodesPart);

                    S57Tree.Errors.Add(new S57DocumentError.NonNavWaterLndareUnsare()
                    {
                        FRIDS = new(nav.FRID, fridsPart)
                    });

                }
                else
                {


                    // The object is disjoint from the union or touches it only at points, so the
                    // whole object is reported without parts.
                    S57Tree.Errors.Add(new S57DocumentError.NonNavWaterLndareUnsare()
                    {
                        FRID = nav.FRID
                    });
                }


            }

        }

        return true;
    }
}
