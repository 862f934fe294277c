/*
 * Describes the bathymetry finding where a DRGARE has a known DRVAL2 equal to its DRVAL1. All
 * members are constant overrides of Error.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DRGARE
{
    public class DrgareDrval1EqDrval2 : Error
    {
        public override string No => "1646";
        public override string Descripton => "For each DRGARE feature object where DRVAL2 is Known AND is Equal to the value of DRVAL1.";
        public override string Message => "DRVAL1 and DRVAL2 have the same value for a DRGARE object.";
        /// <summary>
        /// XmlMessage uses the same wording as the DEPARE equality check, so it does not identify
        /// the object class.
        /// </summary>
        public override string XmlMessage => "DRVAL1 is equal to DRVAL2.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.5";
        public override string Solution => "Remove VERDAT or populate VERCLR for GATCON object.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Bathymetry;
    }
}
