/*
 * Checks that FORSTC, LNDMRK and SILTNK objects stand on something. The object's geometry must be
 * covered by the valid geometry of at least one object from a fixed list of support classes.
 * MORFAC counts as support only with CATMOR 1, 2 or 5. Objects of other classes, or with missing
 * or invalid geometry, are never reported.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class LandStructureNoSupportChekedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object is FORSTC || s57Object is LNDMRK || s57Object is SILTNK)
            {
                if (s57Object.FRID.Geometry?.IsValid ?? false)
                {
                    // None of the three checked classes is in this list, so an object can never
                    // count as its own support.
                    List<NetTopologySuite.Geometries.Geometry> geometries = s57Object.FRID.S57Tree.S57Objects.
                        Where(s =>
                        s is S57Objects.BRIDGE ||
                        s is S57Objects.COALNE ||
                        s is S57Objects.DAMCON ||
                        s is FLODOC ||
                        s is HULKES ||
                        s is S57Objects.LNDARE ||
                        s is OFSPLF ||
                        s is PILPNT ||
                        s is PONTON ||
                        s is PYLONS ||
                        s is S57Objects.SLCONS ||
                        s is S57Objects.UWTROC ||
                        (s is S57Objects.MORFAC && (((S57Objects.MORFAC)s).CATMOR == 1 ||
                        ((S57Objects.MORFAC)s).CATMOR == 2 ||
                        ((S57Objects.MORFAC)s).CATMOR == 5))).
                        Select(s => s.FRID.Geometry).Where(g => g?.IsValid ?? false).ToList();

                    foreach (var geometry in geometries)
                    {
                        if (s57Object.FRID.Geometry.CoveredBy(geometry))
                        {
                            // The first covering support ends the check without an error.
                            return null;
                        }
                    }

                    return new LandStructureNoSupport()
                    {
                        S57Object = s57Object
                    };
                }
            }
            return null;
        }
    }
}
