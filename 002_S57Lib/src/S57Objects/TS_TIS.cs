/*
 * Declares the S-57 feature class for a tidal stream time series. Its time bounds, interval and
 * series value are all required, PRIM.P and PRIM.A are accepted, and ScaminScale returns a fixed
 * value.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class TS_TIS : S57Object, IName, ITime, IInfo, IText, IScam
    {
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        /// <summary>
        /// TIMEND and TIMSTA are plain strings, so Required rejects only null or blank text and
        /// does not check any time format.
        /// </summary>
        [Required]
        public string TIMEND { get; set; }
        [Required]
        public string TIMSTA { get; set; }
        /// <summary>
        /// T_TINT is nullable so that a missing interval is null and fails Required, instead of
        /// reading as 0.
        /// </summary>
        [Required]
        public int? T_TINT { get; set; }
        [Required]
        public string TS_TSV { get; set; }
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

        public override string Description { get => "Tidal stream - time series"; }

        /// <summary>
        /// A constant 2 for every instance.
        /// </summary>
        public override int? ScaminScale()
        {
            return 2;
        }
    }
}
