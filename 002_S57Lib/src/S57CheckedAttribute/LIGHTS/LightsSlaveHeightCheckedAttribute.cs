/*
 * Reports an object that has both master objects and a HEIGHT attribute, listing as related every
 * master whose class name starts with "BOY".
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// <para>Slave should not have height.</para>
    /// <para><see href="https://registry.iala-aism.org/#/concept/A-74/br2/1.7.0">Standard 5.8.3.2.</see>.</para>
    /// </summary>
    /// <param name="s57Object">A S57-object with attribute <c>HEIGHT</c>.</param>
    public class LightsSlaveHeightCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var masters = s57Object.Masters();
            // A null result means there are no masters. An empty list passes this test but leaves
            // relatedObjects empty, so the method still returns null.
            if (masters == null)
            {
                return null;
            }
            if (!s57Object.Attributes.Has(Attr.HEIGHT))
            {
                return null;
            }
            // Masters of other classes are ignored. If none of the masters is a BOY class, no
            // error is raised.
            var masterBoys = masters.Where(s => s.ClassName().StartsWith("BOY")).ToList();
            var relatedObjects = new List<S57Object>();
            foreach (var m in masterBoys)
            {
                relatedObjects.Add(m);
            }

            if(relatedObjects.Count > 0)
            {
                return new LightsSlaveHeight { S57Object = s57Object, RelatedObjects = relatedObjects };
            }

            return null;
        }
    }
}
