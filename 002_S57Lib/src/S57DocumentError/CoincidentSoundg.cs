/*
 * Describes the error for two spot soundings sharing the same horizontal position. Every member
 * returns a fixed string or enum value, so the class holds nothing about the soundings involved.
 * Group is not overridden, so it comes from the base class.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class CoincidentSoundg : Error
    {
        public override string No => "81";
        public override string Descripton => "For each Spot Sounding (point of sounding array) which position EQUALS another spot sounding. (EQUALS applies to the horizontal component only).";
        public override string Message => "Spot Soundings position is equal.";
        public override string XmlMessage => "SOUNDG point is coincident with, or in close vicinity of, another SOUNDG point.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 81";
        public override string Solution => "Remove coincident sounding.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
