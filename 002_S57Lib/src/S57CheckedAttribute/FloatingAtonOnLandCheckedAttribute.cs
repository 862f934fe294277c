/*
 * Reports objects of the buoy classes, LITVES, LITFLT, and MORFAC with CATMOR 7 that lie on
 * FLODOC, HULKES, LNDARE or PONTON objects, or on SLCONS with WATLEV 2. All of these candidates
 * must have valid geometry. Every one that covers the checked object's geometry is returned in a
 * FloatingAtonOnLand error.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class FloatingAtonOnLandCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            int? CATMOR = null;

            // CATMOR is read first so that the type test below can require CATMOR 7; MORFAC
            // objects with other values are never checked.
            if (s57Object is S57Objects.MORFAC mORFAC)
                CATMOR = mORFAC.CATMOR;

            if (s57Object is BOYCAR || s57Object is BOYINB || s57Object is BOYISD || s57Object is BOYLAT ||
                s57Object is BOYSAW || s57Object is BOYSPP || s57Object is LITVES || s57Object is LITFLT ||

                (s57Object is S57Objects.MORFAC && CATMOR == 7))
            {
                if (s57Object.FRID.Geometry?.IsValid ?? false)
                {
                    // Geometries must be valid before CoveredBy is called on them; invalid ones
                    // are dropped from both lists.
                    List<S57Object> s57Objects1 = s57Object.FRID.S57Tree.S57Objects.Where(s => s is FLODOC || s is HULKES || s is S57Objects.LNDARE || s is PONTON).Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();
                    List<S57Object> s57Objects2 = s57Object.FRID.S57Tree.S57Objects.Where(s => s is S57Objects.SLCONS).Where(s => s.FRID.Geometry?.IsValid ?? false).ToList();

                    foreach (S57Object s2 in s57Objects2.ToList())
                    {
                        if (((S57Objects.SLCONS)s2).WATLEV == 2)
                        {
                            s57Objects1.Add(s2);
                        }
                    }

                    List<S57Object> s57Objects = new List<S57Object>();
                    foreach (S57Object oo1 in s57Objects1)
                    {
                        // CoveredBy, unlike Within, also accepts a point lying exactly on the
                        // support's boundary.
                        if (s57Object.FRID.Geometry.CoveredBy(oo1.FRID.Geometry))
                        {
                            s57Objects.Add(oo1);
                        }
                    }

                    if (s57Objects.Count > 0)
                    {
                        return new FloatingAtonOnLand()
                        {
                            S57Object = s57Object,
                            RelatedObjects = s57Objects
                        };
                    }
                }
            }

            return null;
        }
    }
}
