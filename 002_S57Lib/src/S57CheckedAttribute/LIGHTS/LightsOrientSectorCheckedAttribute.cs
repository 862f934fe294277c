/*
 * Reports any non-meta object that has known ORIENT, SECTR1 and SECTR2 values together. The object
 * is not cast to LIGHTS, so any class can be checked.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// <para>Orientation should not be used when sector limits are present.</para>
    /// <para><see href="https://registry.iala-aism.org/#/concept/A-1114/br2/1.8.0">Standard 7.3.6.1 b</see>.</para>
    /// </summary>
    /// <param name="s57Object">A light.</param>
    public class LightsOrientSectorCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // Meta objects, and objects missing any one of the three attributes, return null at
            // the first failing test.
            if (s57Object.IsMeta())
            {
                return null;
            }
            if (!s57Object.Attributes.HasKnown(Attr.ORIENT))
            {
                return null;
            }
            if (!s57Object.Attributes.HasKnown(Attr.SECTR1))
            {
                return null;
            }
            if (!s57Object.Attributes.HasKnown(Attr.SECTR2))
            {
                return null;
            }

            return new LightsOrientSector { S57Object = s57Object };

        }
    }
}
