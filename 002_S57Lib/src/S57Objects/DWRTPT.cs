using S57Lib.S57Attribute;
using S57Lib.Geomery;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DWRTPT - Deep water route part
    /// </summary>
    /// <remarks>An area through which the deep water route runs. This area
    /// may still be navigable but the requirements of a deep water route
    /// need to be considered in traffic management decisions within the
    /// route limits.</remarks>
    public class DWRTPT : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam, IDrval
    {
        /// <summary>
        /// Area-only; the static list is shared by every instance. DRVAL1, ORIENT and TRAFIC carry
        /// [Required] and reject null, while DRVAL2 is optional. Unlike DWRTCL, this class has no
        /// class-level checked attribute, so any cross-attribute rule must come from elsewhere.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.A };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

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
        /// Depth range value 1 (Integrated in 3.1)
        /// </summary>
        /// <remarks>Lower limit of the depth range in metres.</remarks>
        [System.ComponentModel.DataAnnotations.Required]
        public double? DRVAL1 { get; set; }

        /// <summary>
        /// Depth range value 2 (Integrated in 3.1)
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
        /// Restriction
        /// </summary>
        /// <remarks>Restrictions on an area. eg. no anchoring, fishing prohibited etc.Can be combined with entities of any type.</remarks>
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
        /// These text fields, the date strings and SOUACC carry no validation attribute. Null or
        /// empty values pass here, and the DDMMMYYYY format in the remarks is not checked.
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

        public override string Description => "Deep water route part";
        /// <summary>
        /// Always true, whatever the attributes; ScaminScale is not overridden in this class.
        /// </summary>
        public override bool ScaminNotPermitted() => true;
    }
}
