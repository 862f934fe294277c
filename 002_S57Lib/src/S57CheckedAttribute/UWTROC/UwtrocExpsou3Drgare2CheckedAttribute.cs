/*
 * Flags a point underwater rock with EXPSOU 3 and a VALSOU when it lies within dredged areas that
 * have no DRVAL2 but have a DRVAL1 greater than VALSOU. The error carries the rock and those area
 * objects.
 */
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError.UWTROC;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.UWTROC;
using S57Lib.S57Objects;

public class UwtrocExpsou3Drgare2CheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Errors.Error? Check(S57Object s57Object)
    {
        if (s57Object.FRID.Geometry?.IsValid != true) return null;

        if (s57Object.FRID.PRIM != PRIM.P) return null;
        var uWTROC = (S57Lib.S57Objects.UWTROC)s57Object;
        if(!uWTROC.VALSOU.HasValue) return null;
        if (uWTROC.EXPSOU is not 3) return null;
        var s57Objects = s57Object.FRID.S57Tree.S57Objects.OfType<DRGARE>()
            .Where(m => m.FRID.Geometry?.IsValid == true && m.FRID.PRIM == PRIM.A)
            .Where(m => (m.DRVAL2 is null && (m.DRVAL1 is not null && uWTROC.VALSOU < m.DRVAL1)));
        var frids = new List<S57Object>();
        foreach (var s57ObjectSoundg in s57Objects)
        {

            // The rock must lie inside the area; touching its boundary is not enough.
            if (s57Object.FRID.Geometry.Within(s57ObjectSoundg.FRID.Geometry))
            {
                frids.Add(s57ObjectSoundg);
            }
        }
        if (frids.Count == 0) return null;
        return new UwtrocExpsou3Drgare2()
        {
            S57Object = s57Object,
            RelatedObjects = frids
        };
    }
}
