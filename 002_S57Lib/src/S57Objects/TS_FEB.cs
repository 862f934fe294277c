/*
 * Declares the S-57 feature class for a flood/ebb tidal stream. CAT_TS, CURVEL and ORIENT are
 * marked Required, and PRIM.P and PRIM.A are both accepted. Instead of forbidding SCAMIN, the
 * class gives a fixed ScaminScale value.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class TS_FEB : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        /// <summary>
        /// For a non-string value, Required rejects only null, so an empty list passes it and its
        /// contents are left to CAT_TSValidation.
        /// </summary>
        [Required, CAT_TSValidation]
        public List<int> CAT_TS { get; set; }
        /// <summary>
        /// CURVEL and ORIENT are nullable so that a missing value stays null and fails Required,
        /// instead of silently becoming 0.
        /// </summary>
        [Required]
        public double? CURVEL { get; set; }
        public string DATEND { get; set; }
        public string DATSTA { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        [Required]
        public double? ORIENT { get; set; }
        public string PEREND { get; set; }
        public string PERSTA { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description { get => "Tidal stream - flood/ebb"; }

        /// <summary>
        /// Returns 3 for every instance, whatever the geometry or attributes.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
