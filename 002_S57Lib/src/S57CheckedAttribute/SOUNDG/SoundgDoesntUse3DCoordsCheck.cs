/*
 * Reports a SOUNDG whose first spatial vector record holds no 3D coordinates. Check gives up when
 * the feature geometry is invalid or a NoFeatureGeom error is recorded. It then looks up the
 * vector named by the first spatial pointer. Only a valid vector with a missing or empty SG3D list
 * produces the error.
 */
using S57Lib.Errors;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;
using S57Lib.Geomery;

namespace S57Lib.S57CheckedAttribute.SOUNDG
{
    /// <summary>
    /// Cast a SoundgDoesntUse3DCoords error.
    /// </summary>
    /// <remarks>
    /// SOUNDG whose spatial record has no 3D coordinates.
    /// </remarks>
    public class SoundgDoesntUse3DCoordsCheck : S57ObjectCheckedListAttribute
    {
        internal override List<Error> Check(S57Object s57Object)
        {
            List<Error> errs = new List<Error>();

            S57Objects.SOUNDG soundg = (S57Objects.SOUNDG)s57Object;

            if (!(soundg.FRID.Geometry?.IsValid == true) || soundg.FRID.Errors.FirstOrDefault(e => e is Object.FeatureError.NoFeatureGeom) != null) return null;

            VRID vrid = soundg.FRID.S57Tree.VRIDS[soundg.FRID.FSPTS[0].NAME];
            if (!(vrid.Geometry?.IsValid ?? false)) return null;
            // A null SG3DS makes the comparison false, so a missing list is treated like an empty
            // one and still reports.
            if (vrid.SG3DS?.Count > 0) return null;

            errs.Add(new S57ObjectError.SOUNDG.SoundgDoesntUse3DCoords
            {
                S57Object = soundg
            });

            return errs;
        }
    }
}
