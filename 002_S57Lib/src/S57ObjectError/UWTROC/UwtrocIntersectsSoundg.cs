/*
 * Defines check 1641 for a rock that shares its horizontal position with a sounding, reported as
 * Cat.E under topology.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.UWTROC
{
    public class UwtrocIntersectsSoundg : S57Lib.Errors.Error
    {
        public override string No => "1641";

        /// <summary>
        /// Only the horizontal component is compared, so a sounding at the same position matches
        /// whatever the depth values are.
        /// </summary>
        public override string Descripton => "For each UWTROC feature object which INTERSECTS a SOUNDG feature object (horizontal component only).";

        public override string Message => "UWTROC shares position with SOUNDG object.";

        public override string XmlMessage => "UWTROC intersects a SOUNDG.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1641" +
                                    "\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.3";

        public override string Solution => "Remove object that is not required.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
