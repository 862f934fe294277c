
/*
 * Describes the report for a feature whose SIGPER differs from the sum of its SIGSEQ intervals.
 * The caller fills both values through the two properties, which the XML message prints.
 */
namespace S57Lib.S57ObjectError
{
    public class SigperSigseq : Errors.Error
    {
        public override string No => "558";

        public override string Descripton => "For each feature object where SIGSEQ is Known AND SIGPER is Not equal to the sum of the intervals of light and eclipse given in SIGSEQ.";

        public override string Message => "SIGPER does not correspond to SIGSEQ.";

        /// <summary>
        /// For example, Sigper "10" and SigSum 9.5 read "SIGPER, 10, ... SIGSEQ, 9.5." SigSum is
        /// formatted with the current culture, so its decimal separator can vary.
        /// </summary>
        public override string XmlMessage => string.Format("The value of SIGPER, {0}, does not match the sum of the values of SIGSEQ, {1}.", Sigper, SigSum);

        public override string XmlReference => "S-58, Ed. 6.1.0, check 558\nS-57 Appendix A, ch. 2 (code 143)";

        public override string Solution => "Ensure SIGPER corresponds to the sum of the intervals of light and eclipse given in SIGSEQ.";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.Attribute;

        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;

        public string Sigper { get; set; }
        public double SigSum { get; set; }
    }
}
