/*
 * Report that a feature's SCAMIN is below the policy minimum. The caller sets MinimumValue, and
 * all four texts interpolate it each time they are read.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.Scamin
{
    /// <summary>
    /// Inherits Cat, Category, Group and XmlReference from ScaminNotDefined and overrides PdfNo and
    /// the texts; No repeats the parent's value.
    /// </summary>
    class MinimumScaminValue : ScaminNotDefined
    {
        /// <summary>
        /// Stays 0 if never set, and 0 would then appear in every text.
        /// </summary>
        public uint MinimumValue { get; set; }

        public override string PdfNo => "MinimumScaminValue";
        public override string No => "Scamin";

        public override string Descripton => $"According to the UOC SCAMIN Policy, the SCAMIN value of this feature should be at least {MinimumValue}.";

        public override string Message =>
            $"According to the UOC SCAMIN Policy, the SCAMIN value of this feature should be at least {MinimumValue}.";

        public override string XmlMessage =>
            $"According to the UOC SCAMIN Policy, the SCAMIN value of this feature should be at least {MinimumValue}.";

        public override string Solution =>
            $"According to the UOC SCAMIN Policy, the SCAMIN value of this feature should be at least {MinimumValue}.";
    }
}
