using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.SLOGRD;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Sloping ground
    /// </summary>
    [SlogrdNoLndareChecked]
    [SlogrdCatsloDoesNotDisplayChecked]
    public class SLOGRD : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Category of slope, coded
        /// </summary>
        [CATSLOValidation]
        public int? CATSLO { get; set; }

        /// <summary>
        /// Colour, coded
        /// </summary>
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        /// <summary>
        /// Conspicuous, radar, coded
        /// </summary>
        [CONRADValidation]
        public int? CONRAD { get; set; }

        /// <summary>
        /// Conspicuous, visual, coded
        /// </summary>
        [CONVISValidation]
        public int? CONVIS { get; set; }

        /// <summary>
        /// Elevation above High Water, Mean High Water Springs, or some other vertical datum (metres)
        /// </summary>
        public double? ELEVAT { get; set; }

        /// <summary>
        /// Nature of construction, coded
        /// </summary>
        [NATCONValidation]
        public List<int> NATCON { get; set; }


        /// <summary>
        /// Nature of surface - quality, coded
        /// </summary>
        [NATQUAValidation]
        public List<int> NATQUA { get; set; }

        /// <summary>
        /// Nature of surface - substance, coded
        /// </summary>
        [NATSURValidation]
        public List<int> NATSUR { get; set; }

        /// <summary>
        /// Name in national language, only to be used where the alphabet of that language contains accents or mutated vowels, or is not 
        /// </summary>
        public string NOBJNM { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string OBJNAM { get; set; }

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
        /// The list is shared by every SLOGRD instance and names only point and area primitives, so
        /// a sloping ground is never listed as a line feature.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.P,
            Feature.PRIM.A
        };

        /// <summary>
        /// Returns the shared static list itself, not a copy, so anything that adds to or removes
        /// from the result changes the allowed primitives for every SLOGRD.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Sloping ground";


        /// <summary>
        /// Gives scale category 3 when either conspicuity attribute holds code 1, and 1 otherwise.
        /// </summary>
        public override int? ScaminScale()
        {
            // A null int? never equals 1, so a feature with CONVIS and CONRAD unset gives 1. For
            // example, CONVIS 2 with CONRAD 1 gives 3.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            else
                return 1;
        }
    }
}
