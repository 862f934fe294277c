/*
 * Describes the error raised when the catalogue CATD limits of a base cell differ from the extent
 * of its M_COVR coverage. It carries both envelopes and the file name so the XML message can print
 * them side by side. The fixed metadata members return constants. XmlMessage is rebuilt from the
 * settable properties on each read, so Envelope, MEnvelope and FileName must be assigned before it
 * is requested.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    internal class CatdExtentsDontMatch : Error
    {
        public override string No => "1024a";
        public override string Descripton => "For a base cell file if the limits contained in the subfields SLAT, WLON, NLAT, and ELON of the CATD field of the catalogue file are Not equal to the furthest coordinates of the M_COVR meta object in the corresponding base cell file.";
        public override string Message => "Limits in catalogue do not correspond to M_COVR limits for a base cell file.";
        /// <summary>
        /// Latitude comes from the Y bounds and longitude from the X bounds, printed as lower-left
        /// (MinY, MinX) then upper-right (MaxY, MaxX). Only the second envelope's longitudes pass
        /// through Direction.Privedenie before formatting; the CATD longitudes are formatted
        /// directly.
        /// </summary>
        public override string XmlMessage => "The extents " +
            $"(lower left: " + Coords.PosLatToString(Envelope.MinY) + "  " + Coords.PosLonToString(Envelope.MinX) + ", upper right: " + Coords.PosLatToString(Envelope.MaxY) + "  " + Coords.PosLonToString(Envelope.MaxX) + ") " +
            "specified by the CATD field don't match the " +
            $"extents (lower left: " + Coords.PosLatToString(MEnvelope.MinY) + "  " + Coords.PosLonToString(Direction.Privedenie(MEnvelope.MinX)) + ", upper right: " + Coords.PosLatToString(MEnvelope.MaxY) + "  " + Coords.PosLonToString(Direction.Privedenie(MEnvelope.MaxX)) + ")" +
            $" of dataset " + FileName + ".";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1024a\nS-57 ENC Product Specification, Ed. 2.0, § 5.6.3 and 6.2.2";
        public override string Solution => "Amend limits in catalogue or base cell file M_COVR object to agree.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.ExchangeSet;
        /// <summary>
        /// CATD limits, with Y read as latitude and X as longitude.
        /// </summary>
        public Envelope Envelope { get; set; }
        /// <summary>
        /// Extent reported as the dataset's, in the same axis order as Envelope.
        /// </summary>
        public Envelope MEnvelope { get; set; }
        public string FileName { get; set; }
        public override Group Group => Group.Dataset_Entries;
    }
}
