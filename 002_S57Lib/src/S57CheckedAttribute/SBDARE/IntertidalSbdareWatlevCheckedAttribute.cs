using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.SBDARE;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SBDARE
{
    /// <summary>
    /// Check 1674: an area SBDARE covered by intertidal DEPARE areas (DRVAL1 unknown or below 0)
    /// needs WATLEV 4 (covers and uncovers). The intertidal DEPAREs are the related objects.
    /// </summary>
    public class IntertidalSbdareWatlevCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object is not S57Objects.SBDARE sbdare) return null;
            if (sbdare.FRID.PRIM != PRIM.A || !(sbdare.FRID.Geometry?.IsValid ?? false)) return null;
            if (sbdare.WATLEV == 4) return null;

            // DEPARES() gives the area DEPAREs the SBDARE lies in, crosses or overlaps.
            List<S57Objects.DEPARE> intertidal = sbdare.DEPARES()?
                .Where(d => d.Attributes.HasUnknown(Attr.DRVAL1) || d.DRVAL1 < 0)
                .Where(d => d.FRID.Geometry?.IsValid ?? false)
                .ToList();
            if (intertidal == null || intertidal.Count == 0) return null;

            // The SBDARE may be covered by several intertidal DEPAREs together.
            Geometry cover = intertidal.Count == 1
                ? intertidal[0].FRID.Geometry
                : intertidal[0].FRID.Geometry.Factory.BuildGeometry(intertidal.Select(d => d.FRID.Geometry)).Union();
            if (!Multi.CoveredBy(sbdare.FRID.Geometry, cover)) return null;

            return new IntertidalSbdareWatlev
            {
                S57Object = sbdare,
                RelatedObjects = intertidal.Cast<S57Object>().ToList()
            };
        }
    }
}
