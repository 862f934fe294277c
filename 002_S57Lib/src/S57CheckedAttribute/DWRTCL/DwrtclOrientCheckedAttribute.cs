/*
 * Reports a DWRTCL whose given ORIENT differs by more than 5 from the direction computed from its
 * line. The check runs only when ORIENT is set, the geometry is a valid LineString and TRAFIC is
 * 1, 2 or 3. The error carries both the computed and the given value and asks for its coordinates
 * to be shown.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.DWRTCL;

namespace S57Lib.S57CheckedAttribute.DWRTCL
{
    /// <summary>
    /// If ORIENT is given in the dataset, it is recommended that it match within 5 degrees the computed direction of the defining curve—in which case ORIENT should not be used.
    /// </summary>
    public class DwrtclOrientCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var dwrtcl = (S57Objects.DWRTCL) s57Object;

            if (dwrtcl.ORIENT != null)
            {
                if (dwrtcl.FRID.Geometry?.IsValid ?? false)
                {
                    if (dwrtcl.FRID.Geometry is LineString lineString)
                    {
                        if (dwrtcl.TRAFIC is 1 or 2 or 3)
                        {
                            // When Direction.LineStringDirection cannot produce a direction, it
                            // returns false and no error is reported.
                            if (Direction.LineStringDirection(lineString, out double direction))
                            {
                                // A result of exactly 5 still passes; only values above 5 are
                                // reported.
                                if (Direction.RaznostAbs(dwrtcl.ORIENT.Value, direction) > 5)
                                {
                                    return new DwrtclOrient
                                    {
                                        S57Object = s57Object,
                                        Calculated = direction,
                                        Present = dwrtcl.ORIENT.Value,
                                        XmlCoordinateShow = true,
                                    };
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

    }
}
