/*
 * Internal error for check 101, raised for an FSPT that references more than 12375 VRID records.
 * The constructor sets SpecialTitle to the class name, so each new instance is tagged before any
 * caller reads it.
 */
namespace S57Lib.S57DocumentError
{
    internal class TooBigSizeFSPT : Errors.Error
    {
        public TooBigSizeFSPT() => SpecialTitle = nameof(TooBigSizeFSPT);
        public override string No => "101";
        /// <summary>
        /// Descripton, Message and XmlMessage all return the same text.
        /// </summary>
        public override string Descripton => "For FSPT that references > 12375 VRID records";
        public override string Message => "For FSPT that references > 12375 VRID records";
        public override string XmlMessage => "For FSPT that references > 12375 VRID records";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 101\nS-57, Ed. 3.1, Part 3 § 2.7";
        public override string Solution => "Optimise geometry, merging referenced edges where possible";
        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
