using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.LAKARE;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Lake Subdividable
    /// </summary>
    [LakareEqualsSeaareChecked]
    public class LAKARE : S57Object, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// Elevation
        /// </summary>
        public double? ELEVAT
        {
            // Elevation has no validation attribute, so its range and sign are not checked here.
            get; set;
        }

        /// <summary>
        /// National or regional meaningful object name
        /// </summary>
        public string NOBJNM { get; set; }
        /// <summary>
        /// Meaningful object name
        /// </summary>
        public string OBJNAM { get; set; }

        /// <summary>
        /// Vertical accuracy
        /// </summary>
        public double? VERACC { get; set; }
        /// <summary>
        /// Vertical datum
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }

        /// <summary>
        /// Information
        /// </summary>
        public string INFORM { get; set; }
        /// <summary>
        /// Information in national language
        /// </summary>
        public string NINFOM { get; set; }
        /// <summary>
        /// Textual description
        /// </summary>
        public string NTXTDS { get; set; }
        /// <summary>
        /// Textual description file
        /// </summary>
        public string TXTDSC { get; set; }

        /// <summary>
        /// Scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }

        /// <summary>
        /// Scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// A lake may only be an area.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Lake";

        /// <summary>
        /// A lake always falls in scale class 1, whatever its attributes.
        /// </summary>
        public override int? ScaminScale() => 1;

        /// <summary>
        /// The class-level equality check with SEAARE is applied through the attribute on the
        /// class, not in this code.
        /// </summary>
        private static List<PRIM> pRIMs = new() { PRIM.A };
    }

}
