/*
 * Reports the LIGHTS slaves of an object that are not general, directional or leading lights,
 * unless the object's FUNCTN list includes 33. Objects with no slaves, or whose type has no FUNCTN
 * property, are never reported. The error lists the matching lights as related objects.
 */
using System.Reflection;
using S57Lib.Geomery;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry.GeometryPartOfFRID;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// Special Light objects
    /// </summary>
    public class BuisglLndmrkLightsCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error? Check(S57Object s57Object)
        {
            var slaves = s57Object.Slaves();
            if (slaves == null)
                return null;

            // Looked up by reflection, so an object type without a FUNCTN property skips the check
            // entirely, while a null FUNCTN value does not.
            PropertyInfo? funktn = s57Object.GetType().GetProperty(Attr.FUNCTN.ToString());
            if (funktn is null)
                return null;
            
            List<int>? functns = (List<int>?)funktn.GetValue(s57Object);

            //if FUNCTN ='Light support station or pylon' 33.
            if (functns is not null && functns.Contains(33))
                return null;

            List<S57Objects.LIGHTS> lights = slaves.OfType<S57Objects.LIGHTS>().ToList();
            List<S57Object> BuisglLndmrkLights = new List<S57Object>();
            // A light with a null CATLIT is kept. For example, CATLIT [1, 6] is skipped, while
            // CATLIT [1] or null is reported.
            foreach(var l in lights)
            {
                //LIGHTS - characteristic: CATLIT - General 6, directional 8, leading 9.
                if (l.CATLIT?.Contains(6) == true)
                    continue;
                if (l.CATLIT?.Contains(8) == true)
                    continue;
                if (l.CATLIT?.Contains(9) == true)
                    continue;
                BuisglLndmrkLights.Add(l);
            }
            if (BuisglLndmrkLights.Count > 0)
            {
                return new S57ObjectError.BuisglLndmrkLights
                {
                    S57Object = s57Object,
                    RelatedObjects = BuisglLndmrkLights
                };
            }

            return null;
        }

    }
}
