/*
 * Reports a compilation scale that is not standard under the UOC SCAMIN policy. The offending
 * scale is held in Value and interpolated into the description, message, XML message and solution.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.Scamin
{
    internal class ScaminPolicyDatasetScale : Error
    {
        /// <summary>
        /// Value defaults to 0 until it is set, and each text property reads it again on every get.
        /// For example, Value 25000 yields "25000 is not a standard compilation scale…".
        /// </summary>
        public uint Value { get; set; }
        /// <summary>
        /// No is a descriptive name here, not a check number.
        /// </summary>
        public override string No => "ScaminPolicyDatasetScale";

        public override string Descripton => $"{Value} is not a standard compilation scale as defined by the UOC SCAMIN Policy.";

        public override string Message =>
            $"{Value} is not a standard compilation scale as defined by the UOC SCAMIN Policy.";

        public override string XmlMessage =>
            $"{Value} is not a standard compilation scale as defined by the UOC SCAMIN Policy.";

        public override string XmlReference =>"S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.6 (Table 2.1)" ;
            

        public override string Solution =>
            $"{Value} is not a standard compilation scale as defined by the UOC SCAMIN Policy.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.SCAMINPolicy;
        public override Group Group => Group.Dataset_Entries;
    }
}
