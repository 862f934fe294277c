/*
 * Declares the S-57 feature class for tidal stream panel data. It accepts PRIM.P and PRIM.A,
 * requires TS_TSP, and returns a fixed ScaminScale.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class TS_PAD : S57Object, IName, IInfo, IText, IScam
    {
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        /// <summary>
        /// Required on a string rejects null, empty and whitespace-only text, because
        /// AllowEmptyStrings stays at its default of false.
        /// </summary>
        [Required]
        public string TS_TSP { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description { get => "Tidal stream panel data"; }

        /// <summary>
        /// This is a constant 2 that ignores the feature's geometry and attributes.
        /// </summary>
        public override int? ScaminScale()
        {
            return 2;
        }
    }
}
