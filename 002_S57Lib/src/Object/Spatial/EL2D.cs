using System.Collections;

namespace S57Lib.Object.Spatial
{
    /// <summary>
    /// Ellipse: start point, centre point, end point, conjugate diameter point major and minor axis,
    /// each a YCOO/XCOO pair.
    /// </summary>
    public class EL2D
    {
        public EL2D(IEnumerator i, uint COMF)
        {
            STPT = new SG2D(i, COMF);
            CTPT = new SG2D(i, COMF);
            ENPT = new SG2D(i, COMF);
            CDPM = new SG2D(i, COMF);
            CDPR = new SG2D(i, COMF);
        }

        public SG2D STPT { get; private set; }
        public SG2D CTPT { get; private set; }
        public SG2D ENPT { get; private set; }
        public SG2D CDPM { get; private set; }
        public SG2D CDPR { get; private set; }
    }
}
