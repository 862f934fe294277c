/*
 * Describes S-58 check 1024b, where an update cell's limits differ from those of its base cell.
 * The caller sets Envelope for the update and BaseEnvelope for the base, and XmlMessage prints
 * both as lower-left and upper-right corners. It carries no record identity and sits in the
 * Topology category and the dataset group.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;

namespace S57Lib.UpdateErrors
{
    internal class UpdateExtentsDontMatch : Error
    {
        public override string No
        {
            get
            {
                return "1024b";
            }
        }

        public override string Descripton
        {
            get
            {
                return "For an update cell file if the limits are not identical to the limits of the base cell to which they apply.";
            }
        }

        public override string Message
        {
            get
            {
                return "Update with limits different to that of the base cell.";
            }
        }

        public override string XmlMessage
        {
            get
            {
                // Latitudes come from the Y bounds and longitudes from the X bounds, so lower left
                // is (MinY, MinX) and upper right is (MaxY, MaxX). Only the base longitudes pass
                // through Direction.Privedenie before formatting, while the update's are printed
                // as stored. Both envelopes must be set before this is read.
                return $"The extents (lower left: {Coords.PosLatToString(Envelope.MinY)}  {Coords.PosLonToString(Envelope.MinX)}, " +
                    $"upper right: {Coords.PosLatToString(Envelope.MaxY)}  {Coords.PosLonToString(Envelope.MaxX)}) of the update " +
                    $"don't match the extents (lower left: {Coords.PosLatToString(BaseEnvelope.MinY)}  " +
                    $"{Coords.PosLonToString(Direction.Privedenie(BaseEnvelope.MinX))}, upper right: {Coords.PosLatToString(BaseEnvelope.MaxY)}  " +
                    $"{Coords.PosLonToString(Direction.Privedenie(BaseEnvelope.MaxX))}) of base dataset.";
            }
        }

        public override string XmlReference
        {
            get
            {
                return "S-58, Ed. 6.1.0, check 1024b\nS-57 ENC Product Specification, Ed. 2.0, § 5.6.3 and 6.2.2";
            }
        }

        public override string Solution
        {
            get
            {
                return "Amend limits of update file.";
            }
        }

        public override Cat Cat
        {
            get
            {
                return Cat.C;
            }
        }

        public override Category Category
        {
            get
            {
                return Category.Topology;
            }
        }
        /// <summary>
        /// Update extents, in the same X-longitude and Y-latitude layout as BaseEnvelope.
        /// </summary>
        public NetTopologySuite.Geometries.Envelope Envelope { get; set; }
        public NetTopologySuite.Geometries.Envelope BaseEnvelope { get; set; }
        public override Group Group
        {
            get
            {
                return Group.Dataset_Entries;
            }
        }
    }
}
