/*
 * Declares the S-57 feature class for a non-harmonic tidal stream prediction. T_THDF and T_MTOD
 * are required, and two class-level checks look at the object as a whole. PRIM.P and PRIM.A are
 * accepted, and ScaminScale is fixed.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.InvalidAttributeValue;
using S57Lib.S57CheckedAttribute.TS_PNH;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Both checks are attached to the class rather than to a property, so they judge the whole
    /// object and not one value.
    /// </summary>
    [TSNonHarmPredNoAssoChecked, InvalidAttributeValue4Checked]
    public class TS_PNH : S57Object, IName, IInfo, IText, IScam
    {
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        /// <summary>
        /// Required rejects a null, empty or whitespace-only T_THDF, but it does not parse its
        /// contents.
        /// </summary>
        [Required]
        public string T_THDF { get; set; }
        /// <summary>
        /// T_MTOD is nullable, so an unset value is null and fails Required before T_MTODValidation
        /// matters.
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

        public override string Description { get => "Tidal stream - non-harmonic prediction"; }

        /// <summary>
        /// Returns 2 in every case.
        /// </summary>
        public override int? ScaminScale()
        {
            return 2;
        }
    }
}
