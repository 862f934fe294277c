/*
 * A point carrying a DRVAL; SOUNDG casts its object with as, so it yields null otherwise.
 */
using S57Lib.S57Objects;

namespace S57Lib.Points
{
    public class SoundgPoint : BasePoint
    {
        public IDrval DRVAL;
        public SOUNDG SOUNDG
        {
            get { return S57Object as SOUNDG; }
        }
    }
}
