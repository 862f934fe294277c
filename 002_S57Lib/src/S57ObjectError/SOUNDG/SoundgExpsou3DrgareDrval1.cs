/*
 * Selects the 1770c variant, whose texts the base class looks up by this number.
 */
namespace S57Lib.S57ObjectError.SOUNDG
{
    public class SoundgExpsou3DrgareDrval1 : SoundgExpsou3Depare
    {
        public override string No => "1770c";
    }
}
