using S57Lib.S57Attribute;
using S57Lib.Geomery;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// FERYRT - Ferry route 
    /// </summary>
    /// <remarks>A route specified for a ferry which can be represented as line or area form.</remarks>
    public class FERYRT : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        /// <summary>
        /// A ferry route may be a line or an area; the static list is shared by every instance.
        /// Only CATFRY carries [Required], so a null CATFRY fails DataAnnotations validation while
        /// every other attribute may be null.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.L, PRIM.A };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        /// Category of ferry route
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [CATFRYValidation]
        public int? CATFRY { get; set; }

        /// <summary>
        /// Date end
        /// </summary>
        /// <remarks>Date when the object became inactive. DDMMMYYYY where DD is 2 digit day number, MMM 3 letter abbreviation for month and YYYY is 4 digit number for year.</remarks>
        public string DATEND { get; set; }

        /// <summary>
        /// Date start
        /// </summary>
        /// <remarks>Date when the object became active. DDMMMYYYY where DD is 2 digit day number, MMM 3 letter abbreviation for month and YYYY is 4 digit number for year.</remarks>
        public string DATSTA { get; set; }

        /// <summary>
        /// National geographic object name 
        /// </summary>
        /// <remarks>A geographic name used for the object (eg. a lighthouse name), written in the national language i.e. language used by the Producing Nation.</remarks>
        public string NOBJNM { get; set; }

        /// <summary>
        /// Object name
        /// </summary>
        /// <remarks>A geographic name used for an object, conspicuous either from the sea or on land.</remarks>
        public string OBJNAM { get; set; }

        /// <summary>
        /// Period end
        /// </summary>
        /// <remarks>The object is only active during the period.  The end being at or before this time. HH:MM:SS. Time when the object became active. hh is 2 digit hour number (local time), mm is 2 digit minute and ss is 2 digit second. Time when the object became inactive. hh is 2 digit hour number (local time), mm is 2 digit minute and ss is 2 digit second.</remarks>
        public string PEREND { get; set; }

        /// <summary>
        /// Period start
        /// </summary>
        /// <remarks>The activity period, from this time until that given by PEREND. HH:MM:SS. Time when the object became active. hh is 2 digit hour number (local time), mm is 2 digit minute and ss is 2 digit second.</remarks>
        public string PERSTA { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        /// <remarks>Status of the object or administrative information.</remarks>
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        /// <summary>
        /// These text fields and the DATSTA, DATEND, PERSTA and PEREND strings carry no validation
        /// attribute. The DDMMMYYYY and HH:MM:SS formats described in the remarks are therefore not
        /// checked in this class.
        /// </summary>
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        /// <summary>
        /// Unsigned, so a negative scale cannot be stored; null means unset.
        /// </summary>
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public override string Description => "Ferry route";

        /// <summary>
        /// A fixed value, independent of CATFRY, STATUS or any other attribute.
        /// </summary>
        public override int? ScaminScale() => 3;
    }
}
