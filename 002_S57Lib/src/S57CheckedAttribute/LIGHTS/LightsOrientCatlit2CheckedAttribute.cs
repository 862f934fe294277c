/*
 * Reports a light that has ORIENT unless its CATLIT list exists, lacks 4 and contains the
 * directional or moiré pattern category. A light without ORIENT is never reported.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// <para>Checks that there is a Light has orientation field and direction field is taken into use.</para>
    /// <para><see href="https://registry.iala-aism.org/#/concept/A-811/br2/1.6.0">Standard 5.8.44.3</see>.</para>
    /// </summary>
    public class LightsOrientCatlit2CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LIGHTS light = (S57Objects.LIGHTS)s57Object;

            if (!light.Attributes.Has(Attr.ORIENT) )
            {
                return null;
            }

            var catlitValues = new List<int>() {
                (int)S57Enums.CATLIT.DirectionalLight, 
                (int)S57Enums.CATLIT.MoirePatternLight,
                };
            // All three conditions must hold to pass. A null CATLIT, or a list such as [1,4],
            // gives an error even when a directional value is present.
            if (light.CATLIT != null
                && !light.CATLIT.Contains(4)
                && light.CATLIT.Any(c => catlitValues.Contains((int)c)))
            {
                return null;
            }

            return new LightsOrientCatlit2 { S57Object = light };
        }
    }
}
