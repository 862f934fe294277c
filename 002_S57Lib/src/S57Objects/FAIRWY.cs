using S57Lib.S57Attribute;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// FAIRWY - Fairway 
    /// </summary>
    /// <remarks>A defined path along which it is safe to navigate a vessel.</remarks>
    public class FAIRWY : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Area-only; the static list is shared by every instance. No property of a fairway carries
        /// [Required], so a null in any attribute is not rejected by Required. ORIENT and TRAFIC,
        /// required on DWRTPT, are optional here.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> {PRIM.A};
        /// <summary>
        /// Returns the shared static list itself, not a copy.
        /// </summary>
        override protected List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// Date end
        /// </summary>
        /// <remarks>Date when the object became inactive. DDMMMYYYY where DD is 2 digit day number, MMM 3 letter abbreviation for month and YYYY is 4 digit number for year.	</remarks>
        public string DATEND { get; set; }

        /// <summary>
        /// Date start
        /// </summary>
        /// <remarks>Date when the object became active. DDMMMYYYY where DD is 2 digit day number, MMM 3 letter abbreviation for month and YYYY is 4 digit number for year.</remarks>
        public string DATSTA { get; set; }

        /// <summary>
        /// Depth range value 1 (Integrated in 3.1)
        /// </summary>
        /// <remarks>Lower limit of the depth range in metres.</remarks>
        public double? DRVAL1 { get; set; }

        /// <summary>
        /// National geographic object name
        /// </summary>
        /// <remarks>A geographic name used for the object (eg. a lighthouse name), written in the national language i.e. language US English.</remarks>
        public string NOBJNM { get; set; }

        /// <summary>
        /// Object name
        /// </summary>
        /// <remarks>A geographic name used for an object, conspicuous either from the sea or on land.</remarks>
        public string OBJNAM { get; set; }

        /// <summary>
        /// Orientation
        /// </summary>
        /// <remarks>An angle between the direction given and north, in degrees.</remarks>
        public double? ORIENT { get; set; }

        /// <summary>
        /// Quality of sounding measurement
        /// </summary>
        /// <remarks>Data Type is enumerated. The quality of a soundings measurement:- rough, doubtful, etc This is a list structure (multiple values allowed).</remarks>
        [QUASOUValidation]
        public List<int> QUASOU { get; set; }

        /// <summary>
        /// Restriction
        /// </summary>
        /// <remarks>Restrictions on an area. eg. no anchoring, fishing prohibited etc. Can be combined with entities of any type.	</remarks>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }

        /// <summary>
        /// Sounding accuracy
        /// </summary>
        /// <remarks>Estimated accuracy of the positions of a sounding and charted depths, in metres.</remarks>
        public double? SOUACC { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        /// <remarks>Status of the object or administrative information.	</remarks>
        [STATUSValidation]
        public List<int> STATUS { get; set; }

        /// <summary>
        /// Traffic flow
        /// </summary>
        /// <remarks>The defined direction of traffic flow.</remarks>
        [TRAFICValidation]
        public int? TRAFIC { get; set; }

        /// <summary>
        /// Vertical datum
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }
        /// <summary>
        /// These text fields and the date strings carry no validation attributes, so the DDMMMYYYY
        /// format in the remarks is not checked here.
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

        public override string Description => "Fairway";

        /// <summary>
        /// A fixed value, independent of RESTRN or TRAFIC, unlike DMPGRD, whose scale depends on
        /// whether RESTRN is set.
        /// </summary>
        public override int? ScaminScale() => 3;

    }
}
