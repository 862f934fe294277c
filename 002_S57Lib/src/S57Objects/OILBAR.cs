/*
 * Models an oil-barrier feature drawn only as lines, with category, condition, status, names,
 * dates and display-scale bounds, and a fixed SCAMIN scale of 4. It is declared internal, so code
 * outside its assembly cannot reference it, unlike the public classes alongside it. It has no
 * class-level checks.
 */
using S57Lib.S57Attribute;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 oil barrier
    /// </summary>
    internal class OILBAR : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        [CATOLBValidation]
        public int? CATOLB
        {
            get;
            set;
        }

        [CONDTNValidation]
        public int? CONDTN
        {
            get;
            set;
        }

        public string DATEND
        {
            get;
            set;
        }

        public string DATSTA
        {
            get;
            set;
        }

        public string NOBJNM
        {
            get;
            set;
        }

        public string OBJNAM
        {
            get;
            set;
        }

        [STATUSValidation]
        public List<int> STATUS
        {
            get;
            set;
        }

        public string INFORM
        {
            get;
            set;
        }

        public string NINFOM
        {
            get;
            set;
        }

        public string NTXTDS
        {
            get;
            set;
        }

        public string TXTDSC
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable unsigned scales: an absent value is allowed, and negative values cannot be
        /// stored.
        /// </summary>
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Only PRIM.L; the static list is shared by all instances.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.L };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Oil barrier";

        /// <summary>
        /// Constant 4, independent of attributes and geometry.
        /// </summary>
        public override int? ScaminScale()
        {
            return 4;
        }

        public OILBAR() { }

    }
}
