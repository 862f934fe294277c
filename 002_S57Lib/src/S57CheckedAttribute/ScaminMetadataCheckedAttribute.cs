/*
 * Flags a metadata object, as IsMeta decides, that implements IScam and has a SCAMIN value,
 * returning a ScaminMetadata error. Any other object gives null.
 */
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class ScaminMetadataCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            if (s57Object.IsMeta())
            {
                if (s57Object is S57Objects.IScam t)
                {
                    if (t.SCAMIN!=null)
                        return new ScaminMetadata() {S57Object = s57Object};
                }
            }
            return null;
        }
    }
}
