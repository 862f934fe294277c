/*
 * Finds line depth contours that coincide with other depth contours and records one error for each
 * such contour. Each valid line DEPCNT queries the tree's spatial index for nearby DEPCNTs, and
 * S57Tree.Coincindent decides whether each pair coincides. A simple match adds the other FRID and
 * the matched VRIDs directly, while a complex case is passed to XGObjectCOINCINDENT. The FRIDs and
 * VRIDs gathered for one contour go into a single DepcntCoincidentCurve error added to
 * S57Tree.Errors.
 */
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.DEPCNT;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DEPCNT_NS
{
    /// <summary>
    /// The line object is coincident with another line object.
    /// </summary>
    public class DepcntCoincidentCurve : DocumentAnalizer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="s57Tree">
        /// as <see cref="S57Tree"/>
        /// </param>
        public DepcntCoincidentCurve(S57Tree s57Tree) : base(s57Tree)
        {
        }

    


        /// <summary>
        /// The line object is coincident with another line object.
        /// </summary>
        /// <returns>
        /// as<see cref="bool"/>
        /// </returns>
        public override bool Analize()
        {

            // Only line primitives with a non-null, valid geometry are taken, because the envelope
            // query below reads the geometry's envelope.
            foreach (var s in S57Tree.S57Objects.OfType<S57Objects.DEPCNT>()
                                                .Where(s => s.FRID.PRIM == Object.Feature.PRIM.L)
                                                .Where(s => s.FRID.Geometry?.IsValid ?? false).ToList())
            {
                var relatedFrids = new List<FRID>();
                var relatedVrids = new List<VRID>();
                // The envelope query returns only candidates whose bounding boxes meet. Keeping
                // those with a larger RCID tests each pair once: for RCIDs 5 and 9, the pair is
                // tested only while s is 5, and any error is attached to 5.
                var strtreeFirst = S57Tree.STRtree.Query(s.FRID.Geometry.EnvelopeInternal).OfType<S57Objects.DEPCNT>().Where(s1 => s1.FRID.RCID > s.FRID.RCID);
                foreach (S57Objects.DEPCNT s1 in strtreeFirst)
                {
                    if (S57Tree.Coincindent.IsCoincindent(s.FRID, s1.FRID, out var vrids, out bool isComlexComparision))
                    {
                        if (!isComlexComparision)
                        {
                            // FRIDs has LNAM and geometry matched
                            relatedFrids.Add(s1.FRID);
                            relatedVrids.AddRange(vrids);
                        }
                        else
                        {
                            var xg = new XmlGeometry.TwoObjects.XGObjectCOINCINDENT();
                            if(xg.Operation(s.FRID, s1.FRID, out var frids, out var vrids1))
                            {
                                if (frids?.Count > 0)
                                    relatedFrids.AddRange(frids);
                                if (vrids1?.Count > 0)
                                    relatedVrids.AddRange(vrids1);
                            }
                        }

                    }

                }

                // Only collected FRIDs raise an error; VRIDs gathered without any FRID are
                // dropped.
                if (relatedFrids.Count > 0)
                {
                    var error = new S57DocumentError.DEPCNT.DepcntCoincidentCurve()
                    { FRIDsWithVRIDs = new Tuple<FRID, List<FRID>, List<VRID>>(s.FRID, relatedFrids, relatedVrids) };
                    this.S57Tree.Errors.Add(error);
                }
            }


            // Always true; findings are delivered only through S57Tree.Errors.
            return true;                        
        }


    }
}
