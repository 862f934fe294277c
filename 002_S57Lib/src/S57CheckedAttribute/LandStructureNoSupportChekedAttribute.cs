using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;
using System.Collections.Generic;
using System.Linq;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// Reports landmarks, fortified structures and silos/tanks not lying wholly on any supporting
    /// feature.
    /// </summary>
    public class LandStructureNoSupportChekedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object is FORSTC || s57Object is LNDMRK || s57Object is SILTNK)
            {
                if (s57Object.FRID.Geometry?.IsValid ?? false)
                {
                    List<NetTopologySuite.Geometries.Geometry> geometries = s57Object.FRID.S57Tree.S57Objects.
                        Where(s =>
                        s is BRIDGE ||
                        s is COALNE ||
                        s is DAMCON ||
                        s is FLODOC ||
                        s is HULKES ||
                        s is LNDARE ||
                        s is OFSPLF ||
                        s is PILPNT ||
                        s is PONTON ||
                        s is PYLONS ||
                        s is SLCONS ||
                        s is UWTROC ||
                        (s is MORFAC && (((MORFAC)s).CATMOR == 1 ||
                        ((MORFAC)s).CATMOR == 2 ||
                        ((MORFAC)s).CATMOR == 5))).
                        Select(s => s.FRID.Geometry).Where(g => g?.IsValid ?? false).ToList();

                    foreach (var geometry in geometries)
                    {
                        // One supporting geometry covering the object is enough to pass.
                        if (s57Object.FRID.Geometry.CoveredBy(geometry))
                        {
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
