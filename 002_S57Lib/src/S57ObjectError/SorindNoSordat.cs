/*
 * Describes the report for a feature with a known SORIND but no usable SORDAT. Every member
 * returns fixed text or a fixed enum value, with Cat.W and the Feature_and_Geometry_Entries group.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class SorindNoSordat : Errors.Error
    {
        public override string No => "1548";

        public override string Descripton => "For each feature object where SORIND is Known AND SORDAT is Unknown OR not Present.";

        public override string Message => "Value of SORIND without a value of SORDAT.";

        public override string XmlMessage => "SORIND is encoded without a corresponding value for SORDAT.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1548\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.5.2";

        public override string Solution => "Populate SORDAT with an appropriate value.";

        public override Errors.Cat Cat => Errors.Cat.W;

        public override Errors.Category Category => Errors.Category.Attribute;

        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;

        /// <summary>
        /// MaxVldNum is overridden to 200, the same value PRIMType uses.
        /// </summary>
        public override int MaxVldNum => 200;
    }
}
