/*
 * Flags an underwater rock with EXPSOU 3 and a known VALSOU when it lies within depth areas whose
 * DRVAL2 is at least VALSOU. The error pairs the rock's FRID with those areas' FRIDs.
 */
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.UWTROC;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.UWTROC;
using S57Lib.S57Objects;

public class UwtrocExpsou3DepareCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Errors.Error? Check(S57Object s57Object)
    {
        if (s57Object.FRID.Geometry?.IsValid != true) return null;
        var uWTROC = (S57Lib.S57Objects.UWTROC)s57Object;
        if (!uWTROC.Attributes.HasKnown(S57Attribute.Attr.VALSOU))
        {
            return null;
        }
        if (uWTROC.EXPSOU is not 3) return null;
        var frids = new List<Object.Feature.FRID>();
        // The value test runs before the geometry test. For example, a VALSOU of 8 or 10 passes
        // against a DRVAL2 of 10, while 11 does not. Only valid area primitives remain.
        var s57Objects = s57Object.FRID.S57Tree.S57Objects
            .Where(m => m is DEPARE && ((DEPARE)m).Attributes.Has(S57Attribute.Attr.DRVAL2) && 
                        uWTROC.VALSOU <= ((DEPARE)m).DRVAL2)
            .Where(m => m.FRID.Geometry?.IsValid == true && m.FRID.PRIM == PRIM.A)
            .ToList();
        foreach (var s57ObjectSoundg in s57Objects)
        {
            // A rock lying only on an area's boundary is not Within it, so that area is not
            // reported.
            if (s57Object.FRID.Geometry.Within(s57ObjectSoundg.FRID.Geometry))
            {
                frids.Add(s57ObjectSoundg.FRID);
            }
        }

        if (frids.Count == 0) return null;
        return new UwtrocExpsou3Depare()
        {
            FRIDS = new Tuple<Object.Feature.FRID, List<Object.Feature.FRID>>(s57Object.FRID, frids)
        };
    }
}
