/*
 * Reports VERACC on a feature that has none of VERCLR, VERCOP, VERCSA or VERCCL known. Every
 * member is constant.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class VeraccNoVerticalClearance : Error
    {
        public override string No => "1546";
        /// <summary>
        /// One known clearance, such as VERCLR alone, is enough to avoid the finding, since all
        /// four must be unknown or absent to report.
        /// </summary>
        public override string Descripton => "For each feature object where VERACC is Known AND VERCLR, VERCOP, VERCSA and VERCCL are Unknown OR not Present.";
        public override string Message => "Value for VERACC without value of VERCLR, VERCOP, VERCSA or VERCCL.";

        public override string XmlMessage => "VERACC is encoded without a corresponding value for a vertical clearance.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1546
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.4.3";

        public override string Solution => "Remove VERACC or populate vertical clearance value.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;
    }
}
