using static S57Lib.Geomery.Coincident;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.DAYMAR;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DAYMAR - Daymark 
    /// </summary>
    /// <remarks>
    /// <para>A beacon shaped structure or distinctive shape to be used as a day
    /// mark for navigation purpose.</para>
    /// </remarks>
    [DaymarNoSupportChecked]
    public class DAYMAR : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        /// <summary>
        /// Only point geometry is accepted for a daymark. The list is static, so one instance is
        /// shared by every DAYMAR; adding to it would change the allowed primitives for all of
        /// them.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> {  PRIM.P };
        /// <summary>
        /// Returns the shared static list itself, not a copy.
        /// </summary>
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }
        /// <summary>
        /// Category of special purpose mark
        /// </summary>
        [CATSPMValidation]
        public List<int> CATSPM { get; set; }

        /// <summary>
        /// Colour code
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        /// <summary>
        /// Colour pattern
        /// </summary>
        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        /// <summary>
        /// Date end
        /// </summary>
        ///  <remarks>
        ///  Date when the object became inactive. DDMMMYYYY where DD is 2
        ///  digit day number, MMM 3 letter abbreviation for month and YYYY is
        ///  4 digit number for year.
        ///  </remarks>
        public string DATEND { get; set; }

        /// <summary>
        /// Date start
        /// </summary>
        /// <remarks>
        /// Date when the object became active. DDMMMYYYY where DD is 2 digit
        /// day number, MMM 3 letter abbreviation for month and YYYY is 4
        /// digit number for year.
        /// </remarks>
        public string DATSTA { get; set; }

        /// <summary>
        /// Elevation
        /// </summary>
        /// <remarks>Elevation of base of a landmark above instrument datum (height above sea level).</remarks>
        public double? ELEVAT { get; set; }

        /// <summary>
        /// Height
        /// </summary>
        /// <remarks>
        /// <para>Vertical distance of a landmark or its topmark from the
        ///       reference datum (i.e. Height above ground level) or the height
        ///       of an overhead cable above a specified plane.</para>
        /// </remarks>
        public double? HEIGHT { get; set; }

        /// <summary>
        /// Nature of construction
        /// </summary>
        /// <remarks>
        /// Construction or composition material of an object. eg. Nature of
        /// seabed,
        /// nature of foreshore or type of buoy body etc.
        /// This is a list structure (multiple values allowed) but with an
        /// element limit of 2.
        /// </remarks>
        [NATCONValidation]
        public List<int> NATCON { get; set; }

        /// <summary>
        /// National geographic object name
        /// </summary>
        /// <remarks>
        /// A geographic name used for an object, conspicuous either from the
        /// sea or on land, written in the national language i.e. language
        /// used by the Producing Navigational authority.
        /// </remarks>
        public string NOBJNM { get; set; }

        /// <summary>
        /// Object name
        /// </summary>
        /// <remarks>
        /// A geographic name used for an object, conspicuous either from the
        /// sea or on land.
        /// </remarks>
        public string OBJNAM { get; set; }

        /// <summary>
        /// Period end
        /// </summary>
        /// <remarks>
        /// The object is only active during the period.  The end being at or
        /// before this time. HH:MM:SS. Time when the object became active.. hh
        /// is 2 digit hour number (local time), mm is 2 digit minute and ss is
        /// 2 digit second. Time when the object became inactive. hh is 2
        /// digit hour number (local time), mm is 2 digit minute and ss is 2
        /// digit second.
        /// </remarks>
        public string PEREND { get; set; }

        /// <summary>
        /// Period start
        /// </summary>
        /// <remarks>
        /// The activity period, from this time until that given by PEREND.
        /// HH:MM:SS. Time when the object became active. hh is 2 digit hour
        /// number (local time), mm is 2 digit minute and ss is 2 digit
        /// second.
        /// </remarks>
        public string PERSTA { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        /// <remarks>Status of the object or administrative information.</remarks>
        [STATUSValidation]
        public List<int> STATUS { get; set; }

        /// <summary>
        /// Topmark/daymark shape
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [TOPSHPValidation]
        public int? TOPSHP { get; set; }

        /// <summary>
        /// Vertical accuracy
        /// </summary>
        /// <remarks>Positional accuracy in the vertical plane of a depth.</remarks>
        public double? VERACC { get; set; }

        /// <summary>
        /// Vertical datum
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }

        /// <summary>
        /// Vertical length
        /// </summary>
        /// <remarks>
        /// The length of an object in the vertical plane.
        /// </remarks>
        public double? VERLEN { get; set; }
        /// <summary>
        /// These text attributes carry no validation attribute, so null or empty values pass here.
        /// The DataAnnotations [Required] on COLOUR and TOPSHP only rejects null, so an empty
        /// COLOUR list still satisfies it. DATSTA, DATEND, PERSTA and PEREND are plain strings with
        /// no validation attribute, so the DDMMMYYYY and HH:MM:SS formats in their remarks are not
        /// enforced by this class.
        /// </summary>
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        /// <summary>
        /// Unsigned, so a negative scale cannot be stored; null means the attribute is absent.
        /// </summary>
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
        public override string Description => "Daymark";
        /// <summary>
        /// Defers to the shared equipment rule rather than a test of its own. Any change to
        /// ScaminMayNotUsedForEquipment changes the answer for daymarks as well.
        /// </summary>
        public override bool ScaminMayNotUsed()
        {
            return ScaminMayNotUsedForEquipment();
        }
        /// <summary>
        /// A fixed value, independent of every attribute of the daymark.
        /// </summary>
        public override int? ScaminScale() => 3;
    }
}
