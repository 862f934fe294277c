using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// <para>Checks that there is a Light has orientation field and directional- or moiré effect light type has been specified.</para>
    /// <para><see href="https://registry.iala-aism.org/#/concept/A-811/br2/1.6.0">Standard 5.8.44.3</see>.</para>
    /// </summary>
    public class LightsOrientCatlit1CheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Only lights with ORIENT are checked. Such a light needs CATLIT to contain a directional
        /// or moiré light.
        /// </summary>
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
            // A null CATLIT counts as having neither category and is reported.
            if (light.CATLIT != null && 
                light.CATLIT.Any(c => catlitValues.Contains((int)c)))
            {
                return null;
            }

            return new LightsOrientCatlit1 { S57Object = light };
        }
    }
}
