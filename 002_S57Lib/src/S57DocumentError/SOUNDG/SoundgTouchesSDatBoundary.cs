/*
 * Keeps check 1512a and all other text from its base class, rewording only XmlMessage for a point
 * touching an M_SDAT boundary.
 */
namespace S57Lib.S57DocumentError.SOUNDG
{
    internal class SoundgTouchesSDatBoundary : SoundgPartCovSDat
    {
        public override string XmlMessage => "SOUNDG point touches the boundary of an M_SDAT feature.";
    }
}
