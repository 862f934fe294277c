using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.SLOTOP;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Slope topline
    /// </summary>
    [SlotopNoLndareChecked]
    [SlotopCoincidentCoalneChecked]
    public class SLOTOP : S57Object, IName, IInfo, IText, IScam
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
        /// Vertical accuracy (metres)
        /// </summary>
        public double? VERACC { get; set; }


        /// <summary>
        /// Vertical datum, coded
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }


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
        /// Only the line primitive is listed, unlike SLOGRD, which takes points and areas. The list
        /// is static, so every SLOTOP instance shares it.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.L
        };

        /// <summary>
        /// Hands out the shared list rather than a copy, so changing the returned list changes the
        /// rule for every slope topline.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Slope topline";

        /// <summary>
        /// This uses the same rule as SLOGRD. Category 3 when CONVIS or CONRAD holds code 1, and 1
        /// otherwise. Keep the two in step if the rule changes.
        /// </summary>
        public override int? ScaminScale()
        {
            // Unset attributes compare unequal to 1 and fall through to 1. For example, CONVIS
            // null with CONRAD 1 gives 3, and both null gives 1.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            else
                return 1;
        }
    }
}
