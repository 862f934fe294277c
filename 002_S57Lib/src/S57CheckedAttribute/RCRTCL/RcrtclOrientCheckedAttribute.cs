/*
 * Compares a recommended track's ORIENT with the azimuth computed from its line geometry. It
 * reports both values when they differ by more than 5. Only valid LineString geometries are
 * checked.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.RCRTCL;
using S57Lib.S57Objects;
using NetTopologySuite.Geometries;
using NetTopologySuite.Algorithm;

namespace S57Lib.S57CheckedAttribute.RCRTCL
{
    public class RcrtclOrientCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var rcrtcl = (S57Lib.S57Objects.RCRTCL) s57Object;
            if (rcrtcl.FRID.Geometry?.IsValid ?? false)
            {
                // Other geometry types, such as a MultiLineString, are not compared.
                if (rcrtcl.FRID.Geometry is LineString line)
                {
                    // Only TRAFIC values 1, 2 and 3 are compared. Other values, and null, pass, as
                    // does a track without ORIENT.
                    if ((rcrtcl.TRAFIC == 1 || rcrtcl.TRAFIC == 2 || rcrtcl.TRAFIC == 3) && rcrtcl.ORIENT != null)
                    {
                        // If LineStringDirection cannot give an azimuth, the track passes.
                        if (Geomery.Direction.LineStringDirection(line, out double azimut_line))
                        {
                            // RaznostAbs gives the difference that is tested. For example, ORIENT
                            // 90 against a computed 96 exceeds 5 and is reported, while 94 is not.
                            if (Geomery.Direction.RaznostAbs(rcrtcl.ORIENT.Value, azimut_line) > 5)
                            {
                                return new RcrtclOrient { S57Object = s57Object, Calculated = azimut_line, Present = rcrtcl.ORIENT.Value, XmlCoordinateShow = true };
                            }
                        }
                    }
                }
            }
            return null;
        }
    }
}
