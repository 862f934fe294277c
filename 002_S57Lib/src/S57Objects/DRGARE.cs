using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.DRGARE;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DRGARE - Dredged area 
    /// </summary>
    /// <remarks>
    /// <para>
    /// An area where a routine or a one-off dredging operation has taken place.
    /// </para>
    /// </remarks>
    [DrgareDrval1EqDrval2Checked]
    public class DRGARE : S57Object, IName, IInfo, IText, IScam, IDrval
    {
        /// <summary>
        /// Area-only; the static list is shared by every instance. Unlike DEPARE, only DRVAL1
        /// carries [Required] and DRVAL2 may be null. There is also no MinDepth/MaxDepth
        /// accumulation here.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.A };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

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
        /// <remarks>
        /// A geographic name used for an object, conspicuous either from the
        /// sea or on land, written in the national language i.e. language
        /// used by the Producing National authority.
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
        /// Quality of sounding measurement
        /// </summary>
        /// <remarks>
        /// Data Type is enumerated. The quality of a soundings measurement:-
        /// rough, doubtful, etc This is a list structure (multiple values
        /// allowed).
        /// </remarks>
        [QUASOUValidation]
        public  List<int> QUASOU { get; set; }

        /// <summary>
        /// Restriction
        /// </summary>
        /// <remarks>
        /// Restrictions on an area. eg. no anchoring, fishing prohibited etc.
        /// Can be combined with entities of any type.
        /// </remarks>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }

        /// <summary>
        /// Sounding accuracy
        /// </summary>
        /// <remarks>
        /// Estimated accuracy of the positions of a sounding and charted
        /// depths, in metres.
        /// </remarks>
        public double? SOUACC { get; set; }

        /// <summary>
        /// Technique of sounding measurement
        /// </summary>
        /// <remarks>
        /// <para>
        /// Method used for measurement of sounding, eg. echo sounder, lead
        /// line etc.
        /// </para>
        /// <para>
        /// This is a list structure (multiple values allowed).It indicates
        /// also where sweep(s) have taken place. A discription may be repeated
        /// for full specification, e.g depth areas swept by wire-drag shoaler
        /// than 20m by diver(4) with a safety margin of 2m(18.0).
        /// </para>
        /// </remarks>
        [TECSOUValidation]
        public List<int> TECSOU { get; set; }

        /// <summary>
        /// Vertical datum
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }
        /// <summary>
        /// These text fields and SOUACC carry no validation attribute, so null, empty or negative
        /// values pass in this class.
        /// </summary>
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        /// <summary>
        /// Unsigned; null means unset. ScaminNotPermitted returns true for every dredged area
        /// regardless.
        /// </summary>
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public override string Description => "Dredged area";



        /// <summary>
        /// Always true, whatever the attributes; ScaminScale is not overridden in this class.
        /// </summary>
        public override bool ScaminNotPermitted() => true;
    }
}
