/*
 * Declares the S-57 feature class for a tide time series. T_HWLW, TIMEND and TIMSTA are required,
 * T_ACWL, T_TINT and T_TSVL are optional, and PRIM.P and PRIM.A are accepted. ScaminScale returns
 * a fixed value.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class T_TIMS : S57Object, IName, ITime, IInfo, IText, IScam
    {
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        [T_ACWLValidation]
        public int? T_ACWL { get; set; }
        [Required]
        public string T_HWLW { get; set; }
        /// <summary>
        /// Unlike TS_TIS, the T_TINT interval here carries no Required attribute, so null is
        /// allowed, and T_TSVL is likewise optional.
        /// </summary>
        public int? T_TINT { get; set; }
        public string T_TSVL { get; set; }
        /// <summary>
        /// Required rejects only null or blank text for TIMEND and TIMSTA, and their time format is
        /// not checked by these attributes.
        /// </summary>
        [Required]
        public string TIMEND { get; set; }
        [Required]
        public string TIMSTA { get; set; }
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

        public override string Description { get => "Tide - time series"; }

        /// <summary>
        /// Returns 1 in every case.
        /// </summary>
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
