using System.Collections;
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.S57DocumentError;

namespace S57Lib.Object.Spatial
{
    /// <summary>
    /// One 2-D coordinate: *YCOO b24, XCOO b24, each divided by COMF (degrees for COUN LL).
    /// </summary>
    public class SG2D
    {
        public SG2D(IEnumerator i, uint COMF)
        {
            // YCOO comes first in the field.
            YCOO = ArrayReader.ReadLL(i, COMF);
            XCOO = ArrayReader.ReadLL(i, COMF);
        }

        protected SG2D() { }

        public double YCOO { get; protected set; }
        public double XCOO { get; protected set; }

        /// <summary>
        /// Returns null when the bytes end inside the coordinate; errors then holds the missing subfield.
        /// </summary>
        public static SG2D Create(IEnumerator i, uint COMF, out List<Error> errors)
        {
            errors = new List<Error>();
            string sub = nameof(YCOO);
            try
            {
                double y = ArrayReader.ReadLL(i, COMF);
                sub = nameof(XCOO);
                double x = ArrayReader.ReadLL(i, COMF);
                return new SG2D() { YCOO = y, XCOO = x };
            }
            catch
            {
                errors.Add(new MissingSubfield() { Field = nameof(SG2D), Subfield = sub });
                return null;
            }
        }

        public static explicit operator Point(SG2D sG2D) => new Point(sG2D.XCOO, sG2D.YCOO);

        public static explicit operator Coordinate(SG2D sG2D) => new Coordinate(sG2D.XCOO, sG2D.YCOO);

        public override string ToString() => $"{YCOO} {XCOO}";
    }
}
