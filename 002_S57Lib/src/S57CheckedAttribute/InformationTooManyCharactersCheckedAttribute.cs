/*
 * Flags IInfo objects whose INFORM or NINFOM is longer than 300 characters.
 */
using S57Lib.Errors;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class InformationTooManyCharactersCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object is IInfo iInfo))
            {
                return null;
            }

            // Objects with neither text set stop here; each null field is also skipped on its own
            // below.
            if (iInfo.INFORM == null && iInfo.NINFOM == null)
            {
                return null;
            }


            // The limit is strict: a 300-character text passes, while 301 characters is reported.
            if ((iInfo.INFORM != null && iInfo.INFORM.Length > 300) || 
                (iInfo.NINFOM != null && iInfo.NINFOM.Length > 300))
            {
                return new InformationTooManyCharacters()
                {
                    S57Object = s57Object
                };
            }

            return null;
        }
    }
}
