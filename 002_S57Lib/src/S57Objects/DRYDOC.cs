using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.DRYDOC;
using S57Lib.Geomery;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DRYDOC - Dry dock 
    /// </summary>
    /// <remarks>
    /// Specific area for carrying out ship repairs located within harbour areas.
    /// </remarks>
    [DrydocNotCoveredByLndareChecked]
    public class DRYDOC : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Area-only; the static list is shared by every instance.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.A };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        /// Condition
        /// </summary>
        /// <remarks>State of the object, eg. under construction, planned etc.</remarks>
        [CONDTNValidation]
        public int? CONDTN { get; set; }

        /// <summary>
        /// Depth range value 1 (Integrated in 3.1)
        /// </summary>
        /// <remarks>Lower limit of the depth range in metres.</remarks>
        public double? DRVAL1 { get; set; }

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
        /// Horizontal length
        /// </summary>
        /// <remarks>The length of an object in the horizontal plane, eg length of wreck submerged portion</remarks>
        public double? HORLEN { get; set; }

        /// <summary>
        /// Horizontal width
        /// </summary>
        /// <remarks>The width of an object in the horizontal plane, eg width of wreck submerged portion	</remarks>
        public double? HORWID { get; set; }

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
        /// Quality of sounding measurement
        /// </summary>
        /// <remarks>The quality of a soundings measurement:- rough, doubtful, etc This is a list structure (multiple values allowed).</remarks>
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
        /// Vertical datum
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }
        /// <summary>
        /// DRVAL1 is present, but this class does not implement IDrval and nothing here requires
        /// it. DRVAL1, HORLEN, HORWID, SOUACC and these text fields all accept null.
        /// </summary>
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        /// <summary>
        /// Unsigned; null means unset.
        /// </summary>
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public override string Description => "Dry dock";

        /// <summary>
        /// A fixed value, independent of CONDTN, STATUS or any other attribute.
        /// </summary>
        public override int? ScaminScale() => 1;
    }
}
