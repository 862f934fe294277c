/*
 * Holds a point with a third value, VE3D, read after SG2D's coordinates. The two coordinates use
 * COMF and VE3D uses SOMF through ArrayReader.ReadH. The constructor lets read exceptions
 * propagate, whereas Create catches them and returns null.
 */
using S57Lib.Errors;
using S57Lib.S57DocumentError;
using System.Collections;

namespace S57Lib.Object.Spatial
{
    public class SG3D : SG2D
    {
        public SG3D(IEnumerator i, uint COMF, uint SOMF) : base(i, COMF)
        {
            VE3D = ArrayReader.ReadH(i, SOMF);
        }
        public double VE3D { get; set; }
        public override string ToString()
        {
            return base.ToString() + " " + VE3D.ToString();
        }
        /// <summary>
        /// The Point constructor takes X, Y and Z, so XCOO, YCOO and VE3D are passed in that order.
        /// </summary>
        public static explicit operator NetTopologySuite.Geometries.Point(SG3D sG3D) => new NetTopologySuite.Geometries.Point(sG3D.XCOO, sG3D.YCOO, sG3D.VE3D);

        /// <summary>
        /// Returns null on any read failure. errors is never null; it names VE3D when only the
        /// sounding is missing.
        /// </summary>
        public static SG3D Create(IEnumerator i, uint COMF, uint SOMF, out List<Error> errors)
        {
            errors = new List<Error>();
            double YCOO;
            // YCOO is read before XCOO, matching the order of the data; swapping the reads would
            // swap the axes.
            try
            {
                YCOO = ArrayReader.ReadLL(i, COMF);
            }
            catch
            {
                return null;
            }
            double XCOO;
            try
            {
                XCOO = ArrayReader.ReadLL(i, COMF);
            }
            catch
            {
                return null;
            }

            double VE3D;
            try
            {
                VE3D = ArrayReader.ReadH(i, SOMF);
            }
            catch
            {
                // Only a VE3D failure is recorded; a coordinate failure returns null with an empty
                // list.
                errors.Add(new MissingSubfield() { Field = nameof(SG3D), Subfield = nameof(VE3D) });
                return null;
            }

            return new SG3D() { YCOO = YCOO, XCOO = XCOO, VE3D = VE3D };
        }
        /// <summary>
        /// Lets Create build an instance from values it has already read, without reading from the
        /// enumerator again.
        /// </summary>
        private SG3D() { }
    }
}
