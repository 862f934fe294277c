/*
 * Flags an underwater rock with EXPSOU 2 and a known VALSOU when it lies within depth or dredged
 * areas whose DRVAL1 is less than VALSOU. The error pairs the rock's FRID with the FRIDs of those
 * areas.
 */
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.UWTROC;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.UWTROC;
using S57Lib.S57Objects;

public class UwtrocExpsou2BathyCheckedAttribute: S57ObjectCheckedAttribute
{
    internal override Errors.Error? Check(S57Object s57Object)
    {
        if (s57Object.FRID.Geometry?.IsValid != true) return null;
        var uWTROC = (S57Lib.S57Objects.UWTROC)s57Object;
        if (!uWTROC.Attributes.HasKnown(S57Attribute.Attr.VALSOU))
        {
            return null;
        }
        if (uWTROC.EXPSOU is not 2) return null;
        var frids = new List<Object.Feature.FRID>();
        // Only area primitives count. DRVAL1 is read by reflection from either type and cast to
        // double?, so a missing property yields null and the comparison is false. For example, a
        // VALSOU of 12 is kept against a DRVAL1 of 10 but not against 12.
        var s57Objects = s57Object.FRID.S57Tree.S57Objects
            .Where(m => m is DEPARE or DRGARE)
            .Where(m => m.FRID.Geometry?.IsValid == true && m.FRID.PRIM == PRIM.A)
            .Where(m => m.Attributes.Has(S57Attribute.Attr.DRVAL1) && 
                        uWTROC.VALSOU > (double?)m.GetType().GetProperty( "DRVAL1" )?.GetValue(m)     
                        ) 
            .ToList();
        foreach (var s57ObjectSoundg in s57Objects)
        {
            // The rock must lie inside the area, not merely touch its boundary.
            if (s57Object.FRID.Geometry.Within(s57ObjectSoundg.FRID.Geometry))
            {
                frids.Add(s57ObjectSoundg.FRID);
            }
        }

        if (frids.Count == 0) return null;
        return new UwtrocExpsou2Bathy()
        {
            FRIDS = new Tuple<Object.Feature.FRID, List<Object.Feature.FRID>>(s57Object.FRID, frids)
        };
    }
}
