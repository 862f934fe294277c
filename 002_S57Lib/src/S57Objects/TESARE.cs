using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.TESARE;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Territorial sea area
    /// </summary>
    [TesareOverlapsExezneChecked]

    public class TESARE : S57Object, IInfo, IText, IScam
    {

        /// <summary>
        /// ISO 3166-1 country code
        /// </summary>
        [Required]
        [NATIONValidation]
        public string NATION { get; set; }


        /// <summary>
        /// Restriction, coded
        /// </summary>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }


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
        /// Only the area primitive is listed. The static list is shared by every TESARE instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.A
        };

        /// <summary>
        /// Exposes the shared list without copying it.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Territorial sea area";
        /// <summary>
        /// Fixed at 3. Neither NATION nor RESTRN changes it.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
