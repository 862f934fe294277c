/*
 * Describes the bathymetry finding where a DEPARE that is not an isolated shallow area has DRVAL1
 * equal to DRVAL2. All members are constants, so no depth values are stored.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DEPARE
{
    public class DepareDrval1EqDrval2 : Error
    {
        public override string No => "1779";
        public override string Descripton => "For each DEPARE feature object which is not an isolated shallow area where DRVAL1 is Equal to DRVAL2.";
        public override string Message => "DRVAL1 is equal to DRVAL2 for a DEPARE object.";
        /// <summary>
        /// XmlMessage states only the equality, without naming the object class or the depths
        /// involved.
        /// </summary>
        public override string XmlMessage => "DRVAL1 is equal to DRVAL2.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.4";
        public override string Solution => "Amend DRVAL1 or DRVAL2 to logical values for DEPARE object.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Bathymetry;
    }
}
