using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// EXEZNE - Exclusive Economic Zone
    /// </summary>
    public class EXEZNE : S57Object, IInfo, IText, IScam
    {
        static private List<PRIM> pRIMs = new List<PRIM> { PRIM.A };
        override protected List<PRIM> ValidPRIMS { get => pRIMs; }

        /// <summary>
        /// Nation
        /// </summary>
        /// <remarks>Name of the administering authority or nation of a sea area.</remarks>
        [Required]
        [NATIONValidation]
        public string NATION { get; set; }
        /// <summary>
        /// NATION's [Required] rejects null, empty and whitespace-only strings by default, but
        /// these fields may be left null or empty.
        /// </summary>
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public override string Description => "Exclusive Economic Zone";

        /// <summary>
        /// A fixed value, independent of NATION.
        /// </summary>
        public override int? ScaminScale() => 3;

    }
}
