using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.DEPCNT;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DEPCNT_NS
{
    /// <summary>
    /// The line representing a depth contour 
    /// is not associated with any technique of sounding (SOTE). 
    /// </summary>
    public class DepcntSingleSote : DocumentAnalizer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="s57Tree">
        /// as <see cref="S57Tree"/>
        /// </param>
        public DepcntSingleSote(S57Tree s57Tree) : base(s57Tree)
        {
        }

        /// <summary>
        /// Performs an analysis function
        /// The line representing a depth contour 
        /// is not associated with any technique of sounding (SOTE).
        /// </summary>
        /// <returns>
        /// as <see cref="bool"/>
        /// </returns>
        public override bool Analize()
        {
            // Collects edge references (RCNM VE) from the spatial pointers of every valid Group 1
            // object.
            var sotes = this.S57Tree.S57Objects.Where(s => s.IsGroup1()
                                    && (s.FRID.Geometry?.IsValid ?? false))
                                    .SelectMany(s => s.FRID.FSPTS, (s, f) => new { s, f.NAME })
                                    .Where(a => a.NAME.RCNM == RCNM.VE)
                                    .Select(a => a.NAME).ToList();

            // An edge referenced exactly once is used by only one of those objects, so no second
            // survey technique shares it; edges used twice or more are dropped.
            var singleSote = sotes.GroupBy(a => a).Where(a => a.Count() == 1).Select(a => a.Key).ToList();

            // Geometry validity is not checked here, so every DEPCNT edge is tested.
            foreach (var obj in S57Tree.S57Objects.OfType<S57Objects.DEPCNT>())
            {

                var edges = Edge.GetEdges(obj.FRID);

                List<VRID> relatedVrids = new List<VRID>();

                foreach (var ve in edges)
                {
                    // Matching compares edge names by Equals; a missing match returns null and the
                    // edge is not reported.
                    var i = singleSote.FirstOrDefault(s => s.Equals(ve.NAME));
                    if (i != null)
                        relatedVrids.Add(ve);
                }

                // One error per contour, listing all its singly referenced edges.
                if (relatedVrids.Count > 0)
                {
                    var error = new S57DocumentError.DEPCNT.DepcntSingleSote()
                    {
                        S57Object = obj,
                        VRIDRelatedObjects = relatedVrids,
                    };
                    this.S57Tree.Errors.Add(error);
                }
            }


            return true;
        }

    }
}
