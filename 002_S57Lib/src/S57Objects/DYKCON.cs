using S57Lib.Geomery;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.DYKCON;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DYKCON - Dyke 
    /// </summary>
    /// <remarks>
    /// <para>
    /// Area of reclaimed land separated from the water by the dyke.
    /// </para>
    /// </remarks>
    [DykconNotCoveredByLndareChecked]
    public class DYKCON : S57Object, IDate, IBaseDate, IInfo, IText, IScam
    {
        /// <summary>
        /// A dyke may be a line or an area; the static list is shared by every instance.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> {PRIM.L, PRIM.A};
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        /// Condition
        /// </summary>
        /// <remarks>State of the object, eg. under construction, planned etc.</remarks>
        [CONDTNValidation]
        public int? CONDTN { get; set; }

        /// <summary>
        /// Conspicuous, radar
        /// </summary>
        /// <remarks>Whether the object is radar conspicuous.</remarks>
        [CONRADValidation]
        public int? CONRAD { get; set; }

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
        /// Height
        /// </summary>
        /// <remarks>
        /// <para>Vertical distance of a landmark or its topmark from the reference</para>
        /// <para>datum (i.e. Height above ground level) or the height of an overhead cable above a specified plane.</para>
        /// </remarks>
        public double? HEIGHT { get; set; }

        /// <summary>
        /// Nature of construction
        /// </summary>
        /// <remarks>Construction or composition material of an object. eg. Nature of seabed,</remarks>
        /// <remarks>nature of foreshore or type of buoy body etc. This is a list structure (multiple values allowed) but with an element limit of 2.</remarks>
        [NATCONValidation]
        public List<int> NATCON { get; set; }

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
        /// <remarks>The length of an object in the vertical plane, eg. vertical length of wreck in water.</remarks>
        public double? VERLEN { get; set; }
        /// <summary>
        /// These text fields carry no validation attribute. HEIGHT, VERACC and VERLEN also accept
        /// null or any double, including negative values.
        /// </summary>
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public override string Description => "Dyke";

        /// <summary>
        /// True exactly when Coincident.Coincindent reports FRID as coincident with
        /// FRID.S57Tree.COALNE_ves. The result is not cached; the test runs on every call, so the
        /// answer follows the current state of the tree.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            if (Coincident.Coincindent(FRID, FRID.S57Tree.COALNE_ves))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns 1 when SCAMIN is permitted and null when it is not. Each call repeats the
        /// coincidence test through ScaminNotPermitted, so calling both methods runs the test
        /// twice.
        /// </summary>
        public override int? ScaminScale()
        {
            if (!ScaminNotPermitted())
            {
                return 1;
            }
            return null;
        }
    }
}
