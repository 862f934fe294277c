using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.DWRTCL;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DWRTCL - Deep water route centerline 
    /// </summary>
    /// <remarks>
    /// <para>
    /// A line followed as part of a deep water route, the general direction of
    /// which is indicated by the arrow head.
    /// </para>
    /// </remarks>
    [DwrtclOrientChecked]
    public class DWRTCL : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam, IDrval
    {
        /// <summary>
        /// Line geometry only; the static list is shared by every instance. CATTRK, ORIENT and
        /// TRAFIC carry [Required], so a null in any of them fails DataAnnotations validation.
        /// DRVAL1 and DRVAL2 may both be null even though the class implements IDrval.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.L };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        /// Category of tracks
        /// </summary>
        /// <remarks>Track category.</remarks>
        [System.ComponentModel.DataAnnotations.Required]
        [CATTRKValidation]
        public int? CATTRK { get; set; }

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
        /// Depth range value 1 (integrated in 3.1)
        /// </summary>
        /// <remarks>Lower limit of the depth range in metres.</remarks>
        public double? DRVAL1 { get; set; }

        /// <summary>
        /// Depth range value 2 (integrated in 3.1)
        /// </summary>
        /// <remarks>Highest limit of the depth range in metres.</remarks>
        public double? DRVAL2 { get; set; }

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
        /// <remarks>Angle between the direction given and north, in degrees.</remarks>
        [System.ComponentModel.DataAnnotations.Required]
        public double? ORIENT { get; set; }

        /// <summary>
        /// Quality of sounding measurement
        /// </summary>
        /// <remarks>The quality of a soundings measurement:-rough, doubtful, etc This is a list structure (multiple values allowed).</remarks>
        [QUASOUValidation]
        public List<int> QUASOU { get; set; }

        /// <summary>
        /// Sounding accuracy
        /// </summary>
        /// <remarks>Estimated accuracy of the positions of a sounding and charted depths, in metres.</remarks>
        public double? SOUACC { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        /// <remarks>Status of the object or administrative information.</remarks>
        [STATUSValidation]
        public List<int> STATUS { get; set; }

        /// <summary>
        /// Technique of sounding measurement
        /// </summary>
        /// <remarks>
        /// <para>Method used for measurement of sounding, eg. echo sounder, lead line etc.</para>
        /// <para>This is a list structure (multiple values allowed).It indicates also where sweep(s) have taken place. A</para>
        /// <para>discription may be repeated for full specification, e.g depth areas swept by wire-drag shoaler than 20m by diver(4) with a safety margin of 2m(18.0).</para>
        /// </remarks>
        [TECSOUValidation]
        public List<int> TECSOU { get; set; }

        /// <summary>
        /// Traffic flow
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [TRAFICValidation]
        public int? TRAFIC { get; set; }

        /// <summary>
        /// Vertical datum
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }
        /// <summary>
        /// These text fields and the date strings carry no validation attributes, so the DDMMMYYYY
        /// format in the remarks is not checked here, and null or empty values pass.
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

        public override string Description => "Deep water route centerline";
        /// <summary>
        /// Always true, whatever the attributes; ScaminScale is not overridden in this class.
        /// </summary>
        public override bool ScaminNotPermitted() => true;

    }
}
