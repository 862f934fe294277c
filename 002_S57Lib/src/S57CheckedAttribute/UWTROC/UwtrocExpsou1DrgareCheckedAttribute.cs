/*
 * Flags an underwater rock whose EXPSOU is unset or 1 when it lies within a dredged area whose
 * depth range does not contain the rock's VALSOU. The error pairs the rock's FRID with the FRIDs
 * of every such area, and no error is returned when none match.
 */
using S57Lib.S57ObjectError.UWTROC;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.UWTROC;
using S57Lib.S57Objects;

public class UwtrocExpsou1DrgareCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Errors.Error? Check(S57Object s57Object)
    {
        if (s57Object.FRID.Geometry?.IsValid != true) return null;
        // Callers must pass only UWTROC objects, because any other type makes this cast throw.
        var uWTROC = (S57Lib.S57Objects.UWTROC)s57Object;
        if (!uWTROC.Attributes.Has(S57Attribute.Attr.VALSOU))
        {
            return null;
        }
        if (uWTROC.EXPSOU is not (null or 1)) return null;
        var frids = new List<Object.Feature.FRID>();
        // Keeps valid DRGARE areas that have DRVAL2 set and a DRVAL1 unequal to DRVAL2, where
        // VALSOU falls outside (DRVAL1, DRVAL2]. For example, with 5 and 10, a VALSOU of 4 or 12
        // is kept, while 7 or 10 is not.
        var drgareObjects = uWTROC.FRID.S57Tree.S57Objects
            .Where(d => d.FRID.Geometry?.IsValid == true)
            .Where(d => d is DRGARE && ((DRGARE)d).Attributes.Has(S57Attribute.Attr.DRVAL2)
                        &&
                        (uWTROC.VALSOU <= ((DRGARE)d).DRVAL1 ||
                                                                       (uWTROC.VALSOU >
                                                                        ((DRGARE)d).DRVAL2))
                                                                   && ((DRGARE)d).DRVAL1 !=
                                                                   ((DRGARE)d).DRVAL2)
            .ToList();

        foreach (S57Object drgareObject in drgareObjects)
        {
            // Within is false for a rock that only touches the area's boundary.
            if (uWTROC.FRID.Geometry.Within(drgareObject.FRID.Geometry))
            {
                frids.Add(drgareObject.FRID);
            }
        }

        if (frids.Count == 0) return null;
        return new UwtrocExpsou1Drgare()
        {
            FRIDS = new Tuple<Object.Feature.FRID, List<Object.Feature.FRID>>(s57Object.FRID, frids)
        };
    }
}
