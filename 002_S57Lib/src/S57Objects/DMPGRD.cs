using S57Lib.S57Attribute;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DMPGRD - Dumping ground 
    /// </summary>
    /// <remarks>
    /// <para>
    /// An area where dumping of any material is permitted.
    /// </para>
    /// </remarks>
    public class DMPGRD : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// A dumping ground may be a point or an area; the static list is shared by all instances.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.A };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        /// Category of dumping ground
        /// </summary>
        [CATDPGValidation]
        public List<int> CATDPG { get; set; }

        /// <summary>
        /// National geographic object name 
        /// </summary>
        /// <remarks>A geographic name used for the object (eg. a lighthouse name), written in the national language i.e. language used by the Producing Navigational authority.</remarks>
        public string NOBJNM { get; set; }

        /// <summary>
        /// Object name
        /// </summary>
        /// <remarks>A geographic name used for an object, conspicuous either from the sea or on land.</remarks>
        public string OBJNAM { get; set; }

        /// <summary>
        /// Restriction
        /// </summary>
        /// <remarks>Restrictions on an area. eg. no anchoring, fishing prohibited etc. Can be combined with entities of any type.</remarks>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        /// <remarks>Status of the object or administrative information.</remarks>
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        /// <summary>
        /// These text attributes and the scale pair below carry no validation attribute, so null or
        /// empty values pass.
        /// </summary>
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public override string Description => "Dumping ground";

        /// <summary>
        /// Depends only on whether RESTRN is null, and its contents are never inspected. An empty
        /// RESTRN list still yields 3, while an unset RESTRN yields 2.
        /// </summary>
        public override int? ScaminScale() => RESTRN != null ? (int?) 3 : 2;
    }
}
