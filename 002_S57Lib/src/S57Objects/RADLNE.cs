/*
 * Models a RADLNE feature, allowed only as PRIM.L, with a required ORIENT plus name, status,
 * information, text and scale properties. ScaminScale always returns 3.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    public class RADLNE : S57Object, IName, IInfo, IText, IScam
    {
        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        /// <summary>
        /// Validation fails while ORIENT is null, and no range for the value is enforced here.
        /// </summary>
        [Required]
        public double? ORIENT { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        static readonly List<PRIM> pRIMs = new() { PRIM.L };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Radar line";
        /// <summary>
        /// Constant result, independent of geometry and attributes.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
