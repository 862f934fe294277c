using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Straight territorial sea baseline
    /// </summary>
    public class STSLNE : S57Object, IInfo, IText, IScam
    {
        /// <summary>
        /// ISO 3166-1 country code
        /// </summary>
        [Required]
        [NATIONValidation]
        public string NATION { get; set; }


        /// <summary>
        /// Textual information
        /// </summary>
        public string INFORM { get; set; }


        /// <summary>
        /// Textual information, national language
        /// </summary>
        public string NINFOM { get; set; }


        /// <summary>
        /// Associated text file
        /// </summary>
        public string NTXTDS { get; set; }


        /// <summary>
        /// Text file, national language
        /// </summary>
        public string TXTDSC { get; set; }


        /// <summary>
        /// Scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }


        /// <summary>
        /// Scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Only the line primitive is listed. The static list is shared by every STSLNE instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.L
        };

        /// <summary>
        /// Returns the shared list itself, not a copy.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Straight territorial sea baseline";

        /// <summary>
        /// A constant category of 3. NATION and the text attributes do not affect it.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
