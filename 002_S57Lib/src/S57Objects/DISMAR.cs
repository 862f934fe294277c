using S57Lib.S57Attribute;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DISMAR - Distance mark 
    /// </summary>
    /// <remarks>
    /// An object used to measure distance from a given point. Typically being
    /// intersection of two ranges.
    /// </remarks>
    public class DISMAR : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Point geometry only; the static list is shared by all instances.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.P };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        /// Category of distance mark
        /// </summary>
        [CATDISValidation]
        public int? CATDIS { get; set; }

        /// <summary>
        /// Date end
        /// </summary>
        /// <remarks>DDMMMYYYY where	DD is 2 digit day number, MMM 3 letter abbreviation for month and YYYY is 4 digit number for year.</remarks>
        public string DATEND { get; set; }

        /// <summary>
        /// Date start
        /// </summary>
        /// <remarks>DD is 2 digit day number, MMM 3 letter abbreviation for month and YYYY is 4 digit number for year.</remarks>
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
        /// These text fields and the date strings above carry no validation attributes, so the
        /// DDMMMYYYY format in the remarks is not checked here. SCAMAX and SCAMIN are unsigned, and
        /// null means unset.
        /// </summary>
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public override string Description => "Distance mark";

        /// <summary>
        /// A fixed value, independent of CATDIS or any other attribute.
        /// </summary>
        public override int? ScaminScale() => 2;
    }
}
