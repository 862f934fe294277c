using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57ObjectError.DEPCNT;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.TwoObjects;

namespace S57Lib.S57DocumentAnalizer.DEPCNT_NS
{
    /// <summary>
    /// Interiors of the 
    /// line object 
    /// intersect some unrelated feature
    /// </summary>
    public class DepcntInteriorsIntersect : DocumentAnalizer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="s57Tree">
        /// as <see cref="S57Tree"/>
        /// </param>
        public DepcntInteriorsIntersect(S57Tree s57Tree) : base(s57Tree)
        {
        }

      
        /// <summary>
        /// Interiors of the  line object  intersect some unrelated feature.
        /// <p>Line object crosses any other line object at the point which
        /// is not a terminating node of both of the crossing line objects</p>
        /// </summary>
        /// <returns>
        /// as <see cref="bool"/>
        /// </returns>
        public override bool Analize()
        {
            // Only valid line contours are compared.
            List<S57Objects.DEPCNT> dedCnt = this.S57Tree.S57Objects
                                                .OfType<S57Objects.DEPCNT>()
                                                .Where( d => d.FRID.PRIM == PRIM.L && (d.FRID.Geometry?.IsValid ?? false))
                                                .ToList();
                                                // check line primitive because text primitive can't be intersected
            for (int i = 0; i < dedCnt.Count-1; i++)
            {
                var first = dedCnt[i];
                List<FRID> relatedFrids = new List<FRID>();
                List<VRID> relatedVrids = new List<VRID>();

                for (int j = i+1; j < dedCnt.Count; j++)
                {
                    var second = dedCnt[j];

                    // The cheap envelope test rules out distant pairs before any exact test.
                    if (dedCnt[i].FRID.Geometry.Envelope.Intersects(dedCnt[j].FRID.Geometry.Envelope))
                    {
                        // For contours sharing a boundary or coincident, crossings are found
                        // through shared nodes rather than geometry, since shared topology makes
                        // the exact test report contact everywhere.
                        if ((dedCnt[i].IsLocatedOnBoundary 
                            && dedCnt[j].IsLocatedOnBoundary) 
                            ||  Coincident.IsCoincindent(dedCnt[i].FRID, dedCnt[j].FRID))
                        {
                            if (dedCnt[i].ValidNodes() && dedCnt[j].ValidNodes())
                            {
                                var endPoints = new List<VRID>() 
                                { 
                                    first.Begin,
                                    first.End,
                                    second.Begin, 
                                    second.End
                                };

                                // Shared nodes that are an end of either line are legitimate
                                // joins; only the remaining shared nodes are crossings.
                                var intersects = first.Nodes.Intersect(second.Nodes);
                                var intersectsNotEndPoints = intersects.Except(endPoints).ToList();
                                // When node data is usable, the continue skips the geometric test
                                // whether or not a crossing was found; with invalid nodes the pair
                                // falls through to it.
                                if (intersectsNotEndPoints.Count <= 0)
                                    continue;
                                else
                                {
                                    // if there are intersection not in end points
                                    relatedVrids.AddRange(intersectsNotEndPoints);
                                    relatedFrids.Add(second.FRID);
                                    continue;
                                }

                            }
                        }

                        // Pairs without shared topology are checked with the exact crossing
                        // operation.
                        var xg = new XGTwoObjectsCROSSES();
                        if (xg.Operation(dedCnt[i].FRID, dedCnt[j].FRID, 
                            out var frids, out var vrids))
                        {
                            if (frids?.Count > 0)
                                relatedFrids.AddRange(frids);
                            if (vrids?.Count > 0)
                                relatedVrids.AddRange(vrids);

                        }
                    }
                    
                }

                if(relatedFrids.Count > 0)
                {
                    var error = new S57ObjectError.DEPCNT.DepcntInteriorsIntersect()
                    {
                        FRIDS = new Tuple<FRID, List<FRID>>(dedCnt[i].FRID, relatedFrids),
                        // must distict vrids becouse one line object my intersect 
                        // more line objects in one vrid
                        VRIDRelatedObjects = relatedVrids.Count > 0 ? relatedVrids.Distinct().ToList() : null 
                    };
                    this.S57Tree.Errors.Add(error);
                }
            }

            return true;
        }


    }
}
