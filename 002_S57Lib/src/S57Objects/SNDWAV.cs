using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Sand waves
    /// </summary>
    public class SNDWAV : S57Object, IInfo, IText, IScam
    {
        /// <summary>
        /// Vertical accuracy (metres)
        /// </summary>
        public double? VERACC { get; set; }


        /// <summary>
        /// Height (metres)
        /// </summary>
        public double? VERLEN { get; set; }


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
        /// All three primitive types are listed: point, line and area. The static list is shared by
        /// every SNDWAV instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.P,
            Feature.PRIM.L,
            Feature.PRIM.A
        };

        /// <summary>
        /// Exposes the shared list without copying it.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Sand waves";



        /// <summary>
        /// A constant category of 3, whatever VERLEN, VERACC or the text attributes hold.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
