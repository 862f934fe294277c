/*
 * Reads three 2-D points from one enumerator, in the order STPT, CTPT, ENPT, all with the same
 * COMF factor.
 */
using System.Collections;

namespace S57Lib.Object.Spatial
{
    public class AR2D
    {
        public AR2D(IEnumerator i, uint COMF)
        {
            // Each SG2D consumes values from the shared enumerator, so reordering these lines
            // would assign the points to the wrong properties.
            STPT = new SG2D(i, COMF);
            CTPT = new SG2D(i, COMF);
            ENPT = new SG2D(i, COMF);
        }
        public SG2D STPT { get; private set; }
        public SG2D CTPT { get; private set; }
        public SG2D ENPT { get; private set; }
        public override string ToString()
        {
            return $"STPT | {STPT} | CTPT | {CTPT} | ENPT | {ENPT} |";
        }
    }
}
