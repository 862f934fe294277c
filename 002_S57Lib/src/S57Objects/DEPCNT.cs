using S57Lib.Geomery;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.DEPCNT;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DEPCNT - Depth contour 
    /// </summary>
    /// <remarks>
    /// <para>
    /// A line at a given depth relative to a certain vertical datum connecting
    /// points of equal water depth.
    /// </para>
    /// </remarks>
    [FloatingDepcntChecked]
    [DepcntNoBathySoteChecked]
    public class DEPCNT : S57Object, IInfo, IText, IScam
    {
        /// <summary>
        /// Line geometry only; the static list is shared by every instance.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.L };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        /// Value of contour
        /// </summary>
        /// <remarks>Value of the contour as a depth or a height.</remarks>
        [System.ComponentModel.DataAnnotations.Required]
        public double? VALDCO { get; set; }

        /// <summary>
        /// Vertical datum
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public override string Description => "Depth contour";

        public bool IsLocatedOnBoundary { get; set; } = false;

        /// <summary>
        /// This is an exact double comparison. VALDCO of 0 or 30 gives 4, and anything else gives
        /// 2, including 30.0001 or null.
        /// </summary>
        public override int? ScaminScale () => VALDCO == 0.0 || VALDCO == 30.0 ? (int?) 4 : 2;


        /// <summary>
        /// Begin, End and Nodes stay null until ValidNodes has run once.
        /// </summary>
        public VRID Begin { get; private set; }
        public VRID End { get; private set; }

        public HashSet<VRID> Nodes { get; private set; }

        bool nodesCalculated = false;
        bool validNodes;
        /// <summary>
        /// Computes the nodes once and caches the result, so later calls return the same answer
        /// even if the feature's geometry changes. The flag is set before Node.GetNodes runs. If
        /// that call throws, later calls return false without retrying and leave Nodes, Begin and
        /// End null.
        /// </summary>
        public bool ValidNodes()
        {
            if (!nodesCalculated)
            {
                nodesCalculated = true;
                validNodes = Node.GetNodes(FRID, out HashSet<VRID> nodes, out VRID begin, out VRID end);
                Nodes = nodes;
                Begin = begin;
                End = end;
            }
            return validNodes;
        }
    }
}
