/*
 * Reports SWPARE features whose valid geometry is not covered by S57Tree.DEPAREsDRGAREsGeometry,
 * adding one error per such feature to S57Tree.Errors. A partial overlap is reported with the
 * outlying parts, and any other miss is reported with the whole object.
 */
using NTSH = NetTopologySuite.Geometries;
using System.Xml.Serialization;

namespace S57Lib.S57DocumentAnalizer.SWPARE_NS

{
    public class SwpareNotCoveredByBathy : DocumentAnalizer
    {
        public SwpareNotCoveredByBathy(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            var s57Objects = S57Tree.S57Objects.Where(s=>s is S57Objects.SWPARE).
                                                Where(g => g.FRID.Geometry?.IsValid ?? false).ToList();

            // Without a valid DEPAREsDRGAREsGeometry nothing can be tested, so the check stops
            // early and still returns true.
            if ( !( S57Tree.DEPAREsDRGAREsGeometry?.IsValid ?? false ) )
            {
                return true;
            }

            foreach (var s57Object in s57Objects)
            {
                if ( !s57Object.FRID.Geometry.CoveredBy( S57Tree.DEPAREsDRGAREsGeometry) )
                {
                    // Overlaps is false when the shapes are disjoint, only touch, or one contains
                    // the other, so all of those cases go to the else branch.
                    if ( s57Object.FRID.Geometry.Overlaps( S57Tree.DEPAREsDRGAREsGeometry ) )
                    {
                        // Difference keeps only the part of the SWPARE lying outside the combined
                        // geometry, and GetPartArea maps that part back onto FRID parts for the
                        // error.
                        var g = s57Object.FRID.Geometry.Difference( S57Tree.DEPAREsDRGAREsGeometry );

                        var t = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();

                        t.GetPartArea(s57Object.FRID, g, out var fRIDParts, out var vRIDParts);

                        S57Tree.Errors.Add(new S57DocumentError.SWPARE.SwpareNotCoveredByBathy()
                        {
                            FRIDS = new System.Tuple<Object.Feature.FRID, System.Collections.Generic.List<Object.Feature.FRID>>(s57Object.FRID, fRIDParts)
                        });

                    }
                    else
                    {
                        S57Tree.Errors.Add(new S57DocumentError.SWPARE.SwpareNotCoveredByBathy()
                        {
                            S57Object = s57Object
                        } );
                    }
                }
            }
            return true;
        }
    }
}
