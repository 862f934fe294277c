using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.DEPARE;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// DEPARE - Depth area 
    /// </summary>
    /// <remarks>
    /// <para>
    /// A subdivision of the seafloor space on the basis of depth range.
    /// Depths within the subdivided area are similar in that they are either
    /// dangerous or not dangerous to surface navigation in a vessel of a given
    /// draft for any safety contour chosen.
    /// </para>
    /// </remarks>
    [DepareDrval1EqDrval2Checked]
    public class DEPARE : S57Object, IInfo, IText, IScam, IDrval
    {

        /// <summary>
        /// Both start null. Their setters only ever move MinDepth downward and MaxDepth upward.
        /// </summary>
        private double? minDepth;
        private double? maxDepth;
        /// <summary>
        /// Depth areas are area-only; the list is static and shared by every instance.
        /// </summary>
        static private List<PRIM> pRIMs = new List<PRIM> { { PRIM.A } };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        ///  Depth range value 1 (Integrated in 3.1)
        /// </summary>
        /// <remarks>Lower limit of the depth range in metres.</remarks>
        [System.ComponentModel.DataAnnotations.Required]

        public double? DRVAL1 { get; set; }

        /// <summary>
        ///  Depth range value 2 (Integrated in 3.1)
        /// </summary>
        /// <remarks>Highest limit of the depth range in metres.</remarks>
        [System.ComponentModel.DataAnnotations.Required]
        public double? DRVAL2 { get; set; }

        /// <summary>
        /// Quality of sounding measurement
        /// </summary>
        /// <remarks>
        /// Data Type is enumerated. The quality of a soundings measurement:-
        /// rough, doubtful, etc This is a list structure (multiple values
        /// allowed).
        /// </remarks>
        [QUASOUValidation]
        public List<int> QUASOU { get; set; }


        /// <summary>
        /// Sounding accuracy
        /// </summary>
        /// <remarks>
        /// Estimated accuracy of the positions of a sounding and charted
        /// depths, in metres.
        /// </remarks>
        public double? SOUACC { get; set; }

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
        public override string Description => "Depth area";
        public DEPAREType DEPAREType { get; set; }
        /// <summary>
        /// Keeps the smallest value ever assigned, so setting 5, then 3, then 8 leaves 3. While
        /// unset, any value including null is stored. Once a value is set, a null compares false
        /// and is ignored, so this setter cannot clear it back to null.
        /// </summary>
        public double? MinDepth
        {
            get => minDepth;
            set
            {
                if ((minDepth.HasValue == false) || (minDepth > value))
                {
                    minDepth = value;
                }

            }
        }
        /// <summary>
        /// Keeps the largest value ever assigned, so setting 5, then 8, then 3 leaves 8. A null is
        /// ignored once a value exists.
        /// </summary>
        public double? MaxDepth
        {
            get => maxDepth;
            set
            {
                if ((maxDepth.HasValue == false) || (maxDepth < value))
                {
                    maxDepth = value;
                }

            }
        }
        /// <summary>
        /// Always true for a depth area, whatever its attributes; ScaminScale is not overridden in
        /// this class.
        /// </summary>
        public override bool ScaminNotPermitted() => true;
    }
}
