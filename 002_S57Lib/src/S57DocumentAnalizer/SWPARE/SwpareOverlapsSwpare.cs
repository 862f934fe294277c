/*
 * Reports PRIM.A SWPARE features that overlap or nest with other such features. Each valid feature
 * is compared with every other one, and all partners found for it go into a single error keyed on
 * its FRID. Pairs are visited in both orders, so a clashing pair yields two errors, one from each
 * side.
 */
using NTSH = NetTopologySuite.Geometries;
using System.Xml.Serialization;

namespace S57Lib.S57DocumentAnalizer.SWPARE_NS

{
    public class SwpareOverlapsSwpare : DocumentAnalizer
    {
        public SwpareOverlapsSwpare(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            var s57Objects = S57Tree.S57Objects.Where(s => s is S57Objects.SWPARE).
                                                Where(s=> s.FRID.PRIM == Object.Feature.PRIM.A).
                                                Where(g => g.FRID.Geometry?.IsValid ?? false).ToList();

            for ( int i = 0; i < s57Objects.Count; i++ )
            {
                // Holds the FRIDs attached to feature i's error and is rebuilt for every i.
                System.Collections.Generic.List<Object.Feature.FRID> fRIDs = new System.Collections.Generic.List<Object.Feature.FRID>();

                for ( int j = 0; j < s57Objects.Count; j++)
                {
                    if (i != j)
                    {
                        // Containment in either direction adds only the partner's FRID, since one
                        // whole area lies inside the other.
                        if (s57Objects[ i ].FRID.Geometry.Contains(s57Objects[ j ].FRID.Geometry) ||
                            s57Objects[ i ].FRID.Geometry.Within(s57Objects[ j ].FRID.Geometry))
                        {
                            fRIDs.Add(s57Objects[ j ].FRID);
                        }
                        else if (s57Objects[ i ].FRID.Geometry.Overlaps(s57Objects[ j ].FRID.Geometry))
                        {
                            // For a partial overlap, the shared region is mapped back onto feature
                            // i's FRID, and those parts are added ahead of the partner's FRID.
                            var g = s57Objects[ i ].FRID.Geometry.Intersection(s57Objects[ j ].FRID.Geometry);

                            var s = new XmlGeometry.GeometryPartOfFRID.GeometryPartOfArea();

                            s.GetPartArea(s57Objects[ i ].FRID, g, out var t1, out var t2);

                            fRIDs.AddRange(t1);
                            fRIDs.Add(s57Objects[ j ].FRID);
                        }
                    }
                }

                // A feature with no partner produces no error.
                if ( fRIDs.Count > 0 )
                {
                    S57Tree.Errors.Add(new S57DocumentError.SWPARE.SwpareOverlapsSwpare()
                    {
                        FRIDS = new System.Tuple<Object.Feature.FRID, System.Collections.Generic.List<Object.Feature.FRID>>(s57Objects[ i ].FRID, fRIDs)
                    });
                }

            }

            return true;
        }
    }
}
