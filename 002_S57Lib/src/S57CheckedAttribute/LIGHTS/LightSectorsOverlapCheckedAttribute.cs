/*
 * Finds LIGHTS objects that sit at the same valid position as this light, share its character
 * attributes and have overlapping sectors, and reports them all in one LightSectorsOverlap error.
 * Check filters the tree's objects by LightIsUsed, geometry equality, SectorsOverlap, a CATLIT
 * comparison and equality of EXCLIT, LITCHR, SIGPER and SIGGRP. Only candidates with a larger RCID
 * are kept, so each overlapping pair is reported once, from its lower-RCID light, and a light
 * never matches itself. The related objects are sorted by RCID.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Overlap sectors notification - Lights are supposed to indicate direction.
    /// </summary>
    public class LightSectorsOverlapCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LIGHTS light = (S57Objects.LIGHTS)s57Object;

            if (s57Object.FRID.Geometry?.IsValid != true)
            {
                return null;
            }

            // A light rejected by LightIsUsed is not checked here, and the same test inside the
            // filter keeps it from being a candidate for other lights.
            if (!LightIsUsed(light))
            {
                return null;
            }

            // The CATLIT test passes when both lists are null, or when their union has as many
            // elements as this light's list. If that list has no repeats, this means every
            // candidate category already appears in it. For example, [1,6] against [6] passes, but
            // [6] against [1,6] does not.
            var lightsCoveringObject = light.FRID.S57Tree.S57Objects.Where(obj => {
                if (obj is S57Objects.LIGHTS candidateLight
                    && LightIsUsed(candidateLight)
                    && candidateLight.FRID.Geometry?.IsValid == true
                    && candidateLight.FRID.Geometry.Equals(light.FRID.Geometry) == true
                    && SectorsOverlap(light, candidateLight) == true
                    && ((light.CATLIT == null && candidateLight.CATLIT == null) // check cat lit
                        || (light.CATLIT != null && candidateLight.CATLIT != null && light.CATLIT.Union(candidateLight.CATLIT).Count() == light.CATLIT.Count()))
                    && light.EXCLIT == candidateLight.EXCLIT // check other attributes
                    && light.LITCHR == candidateLight.LITCHR
                    && light.SIGPER == candidateLight.SIGPER
                    && light.SIGGRP == candidateLight.SIGGRP
                )
                {
                    // Keeping only larger RCIDs makes the relation one-way: of lights 5 and 9,
                    // only light 5 reports light 9.
                    return light.FRID.RCID < candidateLight.FRID.RCID; 
                }
                return false;
            })
            .OrderBy(obj => obj.FRID.RCID)
            .ToList();

            if (!lightsCoveringObject.Any())
            {
                return null;
            }

            return new LightSectorsOverlap { S57Object = s57Object, RelatedObjects = lightsCoveringObject.ToList() };
        }

        /// <summary>
        /// A null STATUS counts as in use. A STATUS list containing 4, 6 or 11 takes the light out
        /// of the check.
        /// </summary>
        private bool LightIsUsed(S57Objects.LIGHTS light)
        {
            if (light.STATUS == null)
            {
                return true;
            }
            if (light.STATUS.Contains(4))
            {
                return false;
            }
            if (light.STATUS.Contains(6))
            {
                return false;
            }
            if (light.STATUS.Contains(11))
            {
                // standard not unambigious about this one
                return false;
            }
            return true;
        }

        private bool SectorsOverlap(ISectr sectr1, ISectr sectr2)
        {
            // If neither light has a SECTR1 or SECTR2 key, the pair counts as overlapping.
            if (
                !((S57Object)sectr1).Attributes.ContainsKey(Attr.SECTR1)
                && !((S57Object)sectr1).Attributes.ContainsKey(Attr.SECTR2)
                && !((S57Object)sectr2).Attributes.ContainsKey(Attr.SECTR1)
                && !((S57Object)sectr2).Attributes.ContainsKey(Attr.SECTR2)
            )
            {
                // none has sectorlimits
                return true;
            }

            // Limits are compared only when both lights carry both keys. Any mixed case falls
            // through to false at the end.
            if (((S57Object)sectr1).Attributes.ContainsKey(Attr.SECTR1)
                && ((S57Object)sectr1).Attributes.ContainsKey(Attr.SECTR2)
                && ((S57Object)sectr2).Attributes.ContainsKey(Attr.SECTR1)
                && ((S57Object)sectr2).Attributes.ContainsKey(Attr.SECTR2)
            )
            {
                // The comparisons below treat SECTR1 greater than SECTR2 as a sector that spans
                // across north, such as 300 to 60.
                if (sectr1.IsSector && (sectr1.SECTR1 == null || sectr1.SECTR2 == null))
                {
                    // sector without both limits, not interested
                    return false;
                }
                if (sectr2.IsSector && (sectr2.SECTR1 == null || sectr2.SECTR2 == null))
                {
                    // sector without both limits, not interested
                    return false;
                }
                // A zero-width sector on the first light, such as 45 to 45, is never reported.
                if (sectr1.SECTR1 == sectr1.SECTR2)
                {
                    // this light has this strange no-sector sector, not interested
                    return false;
                }

                // see if sectors are overlapping
                if (
                    // lights 1 doesn' span across north
                    sectr1.SECTR1 < sectr1.SECTR2
                )
                {
                    //    L2b
                    //   /
                    //  /
                    // M--------L2a
                    //  \
                    //   \
                    //    L2c
                    if (
                        // sectors look like this, overlapping
                        //    L2b
                        //   /
                        //  /
                        // M        L2a         
                        //  \
                        //   \
                        //    L2c
                        (
                            sectr1.SECTR1 < sectr2.SECTR1
                            && 
                            sectr2.SECTR1 < sectr1.SECTR2
                        )
                        ||
                        // or like this, overlapping
                        //    L2b
                        //   /
                        //  /             ||
                        // M        L2a  ||  >      
                        //  \             ||
                        //   \
                        //    L2c                        
                        (
                            sectr1.SECTR1 < sectr2.SECTR2
                            && 
                            sectr2.SECTR2 < sectr1.SECTR2
                        )
                        ||
                        // or like this, overlapping
                        // L2b
                        //   \
                        //    \
                        // M   |   L2a
                        //    /
                        //   /
                        // L2c
                        (
                            sectr2.SECTR1 < sectr2.SECTR2
                            && 
                            sectr2.SECTR1 <= sectr1.SECTR1
                            && 
                            sectr2.SECTR2 >= sectr1.SECTR2
                        )
                    )
                    {
                        // Light 1 from 30 to 90 and light 2 from 60 to 120 match the first case,
                        // since 30 < 60 < 90. Light 2 from 10 to 120 matches only the third case,
                        // because it encloses 30 to 90.
                        return true;
                    }

                    // lights 2 spans across north
                    if (
                        !(sectr2.SECTR1 < sectr2.SECTR2)
                        && (
                            sectr2.SECTR1 < sectr1.SECTR1
                            || sectr2.SECTR2 > sectr1.SECTR2
                        )
                    )
                    {
                        // Light 2 spanning north matches when its start is below light 1's start
                        // or its end is above light 1's end. For example, 300 to 100 against 30 to
                        // 90 matches because 100 > 90.
                        return true;
                    }
                }
                // lights 1 spans across north
                else if (
                    sectr2.SECTR1 < sectr1.SECTR2
                    || sectr2.SECTR1 > sectr1.SECTR1
                    || sectr2.SECTR2 < sectr1.SECTR2
                    || sectr2.SECTR2 > sectr1.SECTR1
                    || !(sectr2.SECTR1 < sectr2.SECTR2)
                    || (
                        sectr2.SECTR1 < sectr2.SECTR2
                        && (
                            sectr2.SECTR2 < sectr1.SECTR2
                            || sectr2.SECTR1 > sectr1.SECTR1
                        )
                    )
                )
                {
                    // When light 1 spans north, any one of these comparisons is enough. With light
                    // 1 from 300 to 60, light 2 from 20 to 40 matches on 20 < 60, while light 2
                    // from 100 to 200 matches none and yields false.
                    return true;
                }
            }

            return false;
        }
    }
}
