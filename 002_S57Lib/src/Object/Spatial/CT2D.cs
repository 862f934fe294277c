/*
 * Reads exactly as SG2D does and adds no members.
 */
using System.Collections;

namespace S57Lib.Object.Spatial
{
    public class CT2D: SG2D
    {
        public CT2D(IEnumerator i, uint COMF) : base(i, COMF)
        {
        }
    }
}
