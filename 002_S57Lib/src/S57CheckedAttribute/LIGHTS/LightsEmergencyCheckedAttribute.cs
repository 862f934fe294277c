/*
 * Reports an emergency light, one whose CATLIT contains 17, when its geometry is valid and no
 * other LIGHTS object with a valid geometry has an equal geometry. The first equal geometry found
 * ends the search with no error.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Checks that an emergency Light shares its position with another Light.
    /// </summary>
    public class LightsEmergencyCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LIGHTS light = (S57Objects.LIGHTS)s57Object;

            if (s57Object.FRID.Geometry?.IsValid != true)
            {
                return null;
            }

            // CATLIT is read only after HasKnown confirms it, so a light without a known CATLIT
            // leaves before the Contains call.
            if (!light.Attributes.HasKnown(Attr.CATLIT))
            {
                return null;
            }

            if (!light.CATLIT.Contains(17))
            {
                return null;
            }

            // The reference comparison drops the light itself, which would otherwise always match
            // its own geometry.
            var lightsCoveringObject = s57Object.FRID.S57Tree.S57Objects.Where(l => l is S57Objects.LIGHTS && l != (S57Objects.LIGHTS)s57Object).Where(m => m.FRID.Geometry?.IsValid == true).ToList();

            foreach (var objectToCheck in lightsCoveringObject)
            {
                if (s57Object.FRID.Geometry.Equals(objectToCheck.FRID.Geometry))
                {
                    // another light at the same position, all good
                    return null;
                }
            }
            return new LightsEmergency { S57Object = s57Object };            
        }
    }
}
