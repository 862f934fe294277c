/*
 * Declares the S-57 feature class for a harmonic tidal stream prediction. T_MTOD and T_VAHC are
 * required, a class-level check covers the object as a whole, and both PRIM.P and PRIM.A are
 * accepted. ScaminScale returns a constant.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.InvalidAttributeValue;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// This class-level check works on the whole object, apart from the per-property attributes.
    /// </summary>
    [InvalidAttributeValue3Checked]
    public class TS_PRH : S57Object, IName, IInfo, IText, IScam
    {
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        [Required, T_MTODValidation]
        public int? T_MTOD { get; set; }
        /// <summary>
        /// Required rejects null, empty or whitespace-only T_VAHC text, and no format is checked
        /// here.
        /// </summary>
        [Required]
        public string T_VAHC { get; set; }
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

        public override string Description { get => "Tidal stream - harmonic prediction"; }

        /// <summary>
        /// Returns 2 regardless of geometry or attributes.
        /// </summary>
        public override int? ScaminScale()
        {
            return 2;
        }
    }
}
