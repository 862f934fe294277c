/*
 * Selects the 1770b variant, whose texts the base class looks up by this number.
 */
namespace S57Lib.S57ObjectError.SOUNDG
{
    public class SoundgExpsou3DrgareDrval2 : SoundgExpsou3Depare
    {
        public override string No => "1770b";
    }
}
