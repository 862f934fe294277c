using NetTopologySuite.Geometries;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.DAYMAR;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.DAYMAR
{
    /// <summary>
    /// A check for daymarks with no support
    /// </summary>
    public class DaymarNoSupportCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Checks for daymarks with no support
        /// </summary>
        /// <param name="s57Object">Acceptable object types for this object check: DAYMAR</param>
        /// <returns>An error if there was no support object.</returns>
        internal override Errors.Error Check(S57Object s57Object)
        {
            // A slave is assumed to be carried by its master, so only a standalone daymark needs a
            // covering structure.
            if (s57Object.IsSlave()) return null; //This one is a loner, everything else is slaves

            if (s57Object.FRID.Geometry == null) return null;
            if (!s57Object.FRID.Geometry.IsValid) return null;

            // Covers is used rather than Contains, so a daymark lying on a support's boundary
            // still counts as supported. Only MORFAC categories 1, 2 and 5 qualify as support.
            if (!(s57Object.FRID.S57Tree.S57Objects
                .Where(obj =>
                    (obj is S57Objects.BRIDGE ||
                    obj is S57Objects.COALNE ||
                    obj is S57Objects.DAMCON ||
                    obj is S57Objects.FLODOC ||
                    obj is S57Objects.HULKES ||
                    obj is S57Objects.LNDARE ||
                    obj is S57Objects.OFSPLF ||
                    obj is S57Objects.PILPNT ||
                    obj is S57Objects.PONTON ||
                    obj is S57Objects.PYLONS ||
                    obj is S57Objects.SLCONS ||
                    obj is S57Objects.UWTROC ||
                    (obj is S57Objects.MORFAC m && (m.CATMOR == 1 || m.CATMOR == 2 || m.CATMOR == 5))) &&
                    obj.FRID.Geometry != null &&
                    obj.FRID.Geometry.IsValid &&
                    obj.FRID.Geometry.Covers(s57Object.FRID.Geometry))
                .Count() > 0))
            {
                return new DaymarNoSupport()
                {
                    S57Object = s57Object
                };
            }

            return null;
        }
    }
}
