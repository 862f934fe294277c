using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// This feature class carries condition, construction, status, name, text and scale attributes.
    /// CONDTN, NATCON and STATUS values go through their validation attributes.
    /// </summary>
    public class SQUARE : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Condition, coded
        /// </summary>
        [CONDTNValidation]
        public int? CONDTN { get; set; }


        /// <summary>
        /// Nature of construction, coded
        /// </summary>
        [NATCONValidation]
        public List<int> NATCON { get; set; }


        /// <summary>
        /// Name in national language, only to be used where the alphabet of that language contains accents or mutated vowels, or is not 
        /// </summary>
        public string NOBJNM { get; set; }


        /// <summary>
        /// Name
        /// </summary>
        public string OBJNAM { get; set; }


        /// <summary>
        /// Status, coded
        /// </summary>
        [STATUSValidation]
        public List<int> STATUS { get; set; }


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
        /// The initializer is empty, so no primitive type is listed for this class. The list is
        /// static and shared by every instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {

        };

        /// <summary>
        /// Returns the empty shared list. Anything that adds to it changes the rule for every
        /// SQUARE.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;
    }
}
