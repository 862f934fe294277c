/*
 * Base for checking a feature record against a separate geometry. Operation screens both
 * geometries for validity and only then hands them to the subclass's Op, whose result it returns.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.XmlGeometry.GeometryPartOfVRID;

namespace S57Lib.XmlGeometry.ObjectAndGeometry
{
    public abstract class IXGObjectAndGeometry
    {
        public bool Operation(FRID fRID, Geometry geometry, out List<FRID> fRIDRelated, out List<VRID> vRIDRelated)
        {
            fRIDRelated = null;
            vRIDRelated = null;
            // Returns false with both outputs null when the record has no geometry or either
            // geometry is invalid, so Op never sees a missing or invalid record geometry.
            if (!(fRID.Geometry?.IsValid ?? false) || !(geometry.IsValid)) return false;
            return Op(fRID, geometry, out fRIDRelated, out vRIDRelated);
        }

        /// <summary>
        /// Overrides must assign both out lists on every path, as C# requires.
        /// </summary>
        protected abstract bool Op(FRID fRID, Geometry geomery, out List<FRID> fRIDRelated,out List<VRID> vRIDRelated);
    }

    public class XGObjectNotCovered:IXGObjectAndGeometry
    {
        protected override bool Op(FRID fRID,Geometry geometry, out List<FRID> fRIDRelated, out List<VRID> vRIDRelated)
        {
            if (!fRID.Geometry.CoveredBy(geometry))
            {
                var difference=geometry.Difference(geometry);
                switch (fRID.PRIM)
                {
                    case PRIM.P:
                        if (fRID.Geometry is Point)
                        {

                        }
                        else
                        {
                            if(fRID.Geometry is MultiPoint multiPoint)
                            {

                            }
                        }
                        break;
                    case PRIM.L:
                        break;
                    case PRIM.A:
                        break;
                }
            }
            fRIDRelated = null;
            vRIDRelated = null;
            return false;
        }

        private bool LineNotCovered(FRID line, Geometry geometry, out List<FRID> fRIDRelated, out List<VRID> vRIDRelated)
        {
            fRIDRelated = null;
            vRIDRelated = null;
            return false;
        }
    }
}
