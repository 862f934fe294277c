/*
 * Gives the fixed texts and classification for check 1762, which reports a RADRFL that intersects
 * or equals an area or point feature on which CONRAD is allowed.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.RADRFL
{
    public class RadrflConrad : Error
    {
        public override string No => "1762";

        /// <summary>
        /// The test depends on whether the covering object's class permits CONRAD, not on whether
        /// CONRAD is set, so an area without CONRAD still qualifies.
        /// </summary>
        public override string Descripton => "For each RADRFL feature object which INTERSECTS OR EQUALS an object of geometric " +
            "primitive area or point having CONRAD as an allowable attribute.";

        public override string Message => "Unnecessary RADRFL encoded.";

        public override string XmlMessage => "RADRFL is covered by a feature having CONRAD as an allowable attribute.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1762\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 12.12";

        public override string Solution => "Remove unnecessary RADRFL object and encode CONRAD = 3 (radar conspicuous, has " +
            "radar reflector) on the associated object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;

        /// <summary>
        /// Group is overridden here as it is in the M_VDAT checks, while most sibling checks leave
        /// it to the base.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
