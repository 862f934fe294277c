using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using System.Collections.Generic;

namespace S57Lib.Coincindent
{
    /// <summary>
    /// Tells whether the geometries of two features coincide, through the tree's S57Tree.Coincindent.
    /// </summary>
    public interface ICoincindent
    {
        /// <summary>
        /// True when the two features coincide; vRIDs are the shared edges, haveProblemVRID tells
        /// that the match needs a detailed geometric comparison.
        /// </summary>
        bool IsCoincindent(FRID fRID, FRID fRID1, out List<VRID> vRIDs, out bool haveProblemVRID);

        /// <summary>
        /// Records edges that are to be taken as the same.
        /// </summary>
        void AddSameEdges(List<NAME> edges);
    }
}
