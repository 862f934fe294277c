/*
 * Report that a SCAMIN value is not one of the policy's standard values. The caller stores the
 * offending number in Value and every text interpolates it; for example, Value = 12345 gives
 * "12345 is not a standard SCAMIN value as defined by the UOC SCAMIN Policy."
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.Scamin
{
    class NonStandardScaminValue : Error
    {
        public uint Value { get; set; }
        public override string No => "NonStandardScaminValue";

        public override string Descripton => $"{Value} is not a standard SCAMIN value as defined by the UOC SCAMIN Policy.";

        public override string Message => $"{Value} is not a standard SCAMIN value as defined by the UOC SCAMIN Policy.";

        public override string XmlMessage => $"{Value} is not a standard SCAMIN value as defined by the UOC SCAMIN Policy.";

        /// <summary>
        /// The dollar prefix has no placeholders, so the reference is a fixed string naming Table
        /// 2.2.
        /// </summary>
        public override string XmlReference => $"S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.7.1 (Table 2.2)";

        public override string Solution => $"{Value} is not a standard SCAMIN value as defined by the UOC SCAMIN Policy.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.SCAMINPolicy;
        public override Group Group => Group.SCAMIN_Policy_Feature_Entries;
    }
}
