using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.DOCARE;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DOCARE - Dock area 
    /// </summary>
    /// <remarks>Area located within an existing harbor.</remarks>
    [DocareEqualsSeaareChecked]
    public class DOCARE : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Dock areas are area-only; the static list is shared by every instance.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.A };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        /// Category of dock
        /// </summary>
        [CATDOCValidation]
        public int? CATDOC { get; set; }

        /// <summary>
        /// Condition
        /// </summary>
        /// <remarks>State of the object, eg. under construction, planned etc.</remarks>
        [CONDTNValidation]
        public int? CONDTN { get; set; }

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
        /// Horizontal accuracy
        /// </summary>
        /// <remarks>Accuracy of measurements in the horizontal plane.	</remarks>
        public double? HORACC { get; set; }

        /// <summary>
        /// Horizontal clearance
        /// </summary>
        /// <remarks>Clearance in the horizontal plane.</remarks>
        public double? HORCLR { get; set; }

        /// <summary>
        /// National geographic object name
        /// </summary>
        /// <remarks>A geographic name used for an object, conspicuous either from the sea or on land, written in the national language i.e. language used by the Producing Navigational authority.</remarks>
        public string NOBJNM { get; set; }

        /// <summary>
        /// Object name
        /// </summary>
        /// <remarks>A geographic name used for an object, conspicuous either from the sea or on land.</remarks>
        public string OBJNAM { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        /// <remarks>Status of the object or administrative information.</remarks>
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        /// <summary>
        /// These fields, the date strings, HORACC and HORCLR carry no validation attribute, so any
        /// value passes here, including null or a negative double. The DDMMMYYYY format described
        /// for DATSTA and DATEND is not enforced in this class.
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

        public override string Description => "Dock area";

        /// <summary>
        /// A fixed value, independent of CATDOC, CONDTN or any other attribute.
        /// </summary>
        public override int? ScaminScale() => 1;
    }
}
