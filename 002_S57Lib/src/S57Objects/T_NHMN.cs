/*
 * Declares the S-57 feature class for a non-harmonic tide prediction. It requires T_THDF and
 * T_MTOD, allows an optional T_ACWL, and carries two class-level checks. PRIM.P and PRIM.A are
 * accepted, and ScaminScale returns a constant.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.InvalidAttributeValue;
using S57Lib.S57CheckedAttribute.T_NHMN;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Both checks apply to the object as a whole and run apart from the per-property attributes.
    /// </summary>
    [THNonHarmPredNoAssoChecked, InvalidAttributeValue2Checked]
    public class T_NHMN : S57Object, IName, IInfo, IText, IScam
    {
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        /// <summary>
        /// T_ACWL has no Required attribute, so leaving it null passes that rule, and only
        /// T_ACWLValidation applies.
        /// </summary>
        [T_ACWLValidation]
        public int? T_ACWL { get; set; }
        [Required]
        public string T_THDF { get; set; }
        /// <summary>
        /// T_MTOD is nullable so that a missing value fails Required instead of reading as 0.
        /// </summary>
        [Required, T_MTODValidation]
        public int? T_MTOD { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description { get => "Tide - non-harmonic prediciton"; }

        /// <summary>
        /// A constant 1 that does not depend on geometry or attributes.
        /// </summary>
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
