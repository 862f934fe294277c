/*
 * Reports a known VERDAT with no known vertical distance attribute, leaving out M_VDAT and M_SDAT.
 * Every value is constant, and the Group override sorts it under feature and geometry entries.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class VerdatNoVerticalValue : Error
    {
        public override string No => "1503";
        /// <summary>
        /// One known value among ELEVAT, HEIGHT or the four clearance attributes suppresses the
        /// finding, and M_VDAT and M_SDAT are skipped whatever they hold.
        /// </summary>
        public override string Descripton => "For each feature object (excluding M_VDAT and M_SDAT) where VERDAT is Known AND all of the following attributes are Unknown: ELEVAT, HEIGHT, VERCCL, VERCLR, VERCOP and VERCSA.";
        public override string Message => "Value of VERDAT without corresponding vertical distance value.";

        public override string XmlMessage => "VERDAT is encoded without a corresponding vertical distance value.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1503
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.2";

        public override string Solution => "Remove VERDAT or populate vertical distance attribute.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
