/*
 * Models a RAILWY feature, allowed only as PRIM.L, with condition, height, status, accuracy, name,
 * information, text and scale properties. ScaminScale always returns 1.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    public class RAILWY : S57Object, IName, IInfo, IText, IScam
    {
        [CONDTNValidation]
        public int? CONDTN { get; set; }

        /// <summary>
        /// HEIGHT and VERACC are unvalidated nullable doubles.
        /// </summary>
        public double? HEIGHT { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public double? VERACC { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        /// <summary>
        /// This static list is shared by all RAILWY instances.
        /// </summary>
        static readonly List<PRIM> pRIMs = new() { PRIM.L };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Railway";
        /// <summary>
        /// Always 1, since this class declares no CONVIS or CONRAD that could raise it.
        /// </summary>
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
